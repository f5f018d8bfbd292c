/*
 * Checks one entity against a single plausibility code and tries to correct what it finds. A
 * duty-hours-order code re-indexes resource working hours and raises an error if the selector
 * still finds items afterwards. A corrupt-connection code links route groups and then reports
 * either a correction failure that describes the conflicting routes, or a success status. A
 * route/duty-hours mismatch raises a warning that lists the affected resources, then re-indexes
 * them. The selector is applied again after a correction, so it must read the entity's current
 * state and not a cached list.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.draravan.jopt.framework.codedefinition;
using com.draravan.jopt.framework.inputplausibility;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.util.EntityRouting;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepEvents
{
	[Signature("<E::Lcom/draravan/jopt/member/bucket/entity/IEntity;>Ljava/lang/Object;")]
	internal class PlausibilityValidator : java.lang.Object
	{
		/// <summary>
		/// Receives only the duty-hours-of-routes warning; errors and the success status go through
		/// Handler instead.
		/// </summary>
		private EntityListValidator validator;

		internal readonly EntityListValidator Handler;

		/// <summary>
		/// Writes "Res: &lt;id&gt; Hours: &lt;duty hours&gt;" with no separator, so when several
		/// resources are listed their fragments run together in one string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AppendResource(java.lang.StringBuilder builder, IResource resource)
		{
			builder.append(new java.lang.StringBuilder().append("Res: ").append(((IOptimizationElement)resource).getId()).append(" Hours: ").append((object)((IOptimizationElement)resource).getDutyHours()).toString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlausibilityValidator(EntityListValidator validator, EntityListValidator handler)
		{
			this.validator = validator;
			Handler = handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Enum<+Lcom/draravan/jopt/framework/codedefinition/IInfoCode;>;Ljava/util/function/Function<TE;Ljava/util/List;>;TE;)V")]
		internal virtual void CheckEntity(java.lang.Enum code, java.util.function.Function selector, IEntity entity)
		{
			// A code can equal at most one of the three constants, so the early returns below only
			// skip checks that would not match anyway.
			if (code.equals(ErrorCode.ResourcesIncorrectDutyHoursOrderCode))
			{
				java.util.List list = (java.util.List)selector.apply(entity);
				if (list.isEmpty())
				{
					return;
				}
				InputPlausibilityValidator.IndexResourcesWorkingHours(entity, list);
				// The selector is re-applied after indexing; if it still returns items, the
				// correction did not resolve them. The cast below holds because code was just
				// found equal to an ErrorCode constant.
				list = (java.util.List)selector.apply(entity);
				if (!list.isEmpty())
				{
					Handler.ReportError((ErrorCode)(object)code);
				}
			}
			if (code.equals(WarningCode.EntityCorruptOnsConnectionCode))
			{
				java.util.List list2 = (java.util.List)selector.apply(entity);
				if (list2.isEmpty())
				{
					return;
				}
				InputPlausibilityValidator.LinkRouteGroups(entity, list2);
				// Conflicts are recomputed from the whole entity, not from list2, so the outcome
				// reflects every route group after linking.
				java.util.List list3 = EntityRouteUtil.RouteGroupsWithConflicts(entity);
				if (!list3.isEmpty())
				{
					Handler.ReportErrorMessage(ErrorCode.EntityCorrectionFailedCode, InputPlausibilityValidator.DescribeRoutes(list3));
				}
				else
				{
					// Success carries an empty message and is reported through the property
					// provider of Handler's optimization.
					InputPlausibilityValidator.ReportStatus(Handler.optimization.getPropertyProvider(), StatusCode.EntityCorrectionSuccessCode, "");
				}
			}
			if (code.equals(ErrorCode.RoutesMismatchDutyHoursCode))
			{
				// Unlike the other branches, this one takes its candidates from the entity
				// directly and ignores the selector.
				java.util.List list4 = EntityRouteUtil.ResourcesWithSequenceIssues(entity);
				if (!list4.isEmpty())
				{
					java.lang.StringBuilder stringBuilder = new java.lang.StringBuilder();
					((java.util.Collection)list4).stream().forEach((java.util.function.Consumer)(object)new ResourceAppender(stringBuilder));
					// The warning is built before re-indexing, so it lists the duty hours as they
					// were before correction.
					validator.ReportWarningMessage(WarningCode.EntityCorruptDutyhoursOfRoutesOrderCode, ((object)stringBuilder).ToString());
					InputPlausibilityValidator.IndexResourcesWorkingHours(entity, list4);
				}
			}
		}

		/// <summary>
		/// Adapts AppendResource to a Consumer so that each resource streamed from the list is
		/// appended to the shared builder.
		/// </summary>
		private sealed class ResourceAppender : java.util.function.Consumer
		{
			private readonly java.lang.StringBuilder builder;

			internal ResourceAppender(java.lang.StringBuilder builder)
			{
				this.builder = builder;
			}

			public void accept(object resource)
			{
				AppendResource(builder, (IResource)resource);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen(this, after);
			}
		}
	}
}
