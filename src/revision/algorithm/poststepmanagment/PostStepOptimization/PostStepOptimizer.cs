/*
 * Turns an IEntity into a Pair of an entity and a list of warnings, through one of three Function
 * objects built by the public factories. The route check walks a copy's routes and tests each
 * node's hard constraints with the cost assessor. It drops failing pillars and maps each failing
 * node–constraint pair to an ActionRequiredWarning. The violation check runs two EmptyScheme
 * optimizations on a copy and passes the second result to WarningCollector with an entry filter.
 * The property check logs and returns warnings from a VisitLoadAnalyzer, and the nested classes
 * adapt static methods to java.util.function interfaces for the streams.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization
{
	/// <summary>
	/// Holds only static members and has a private constructor. Callers reach it through the three
	/// Create... factories and the empty ResetState, and each returned function can be applied to
	/// any number of entities.
	/// </summary>
	public sealed class PostStepOptimizer : java.lang.Object
	{
		/// <summary>
		/// Logger used at debug and error level, set once in the static constructor with this class
		/// as its name source.
		/// </summary>
		private static org.apache.logging.log4j.Logger log;

		/// <summary>
		/// Has an empty body, so calling it changes no state here.
		/// </summary>
		public static void ResetState()
		{
		}

		/// <summary>
		/// Backs CreateEntityAssessor. The entity is copied first, and all later route edits go to
		/// the copy's routes, so the returned Pair holds the copy, not the argument. Example: an
		/// entity with two routes, where route A yields one failing node and one failing pillar and
		/// route B none, returns the copy and a list of two ActionRequiredWarning objects.
		/// </summary>
		private static org.apache.commons.lang3.tuple.Pair AssessEntity(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			com.draravan.jopt.member.bucket.entity.IEntity copy = entity.copy();
			// Each route maps to a stream of (node, constraint) pairs from AssessRoute, and
			// flatMap with the identity function merges those streams in route order. Each pair
			// becomes an ActionRequiredWarning, and routes with no failing hard constraint add
			// nothing.
			java.util.List warnings = (java.util.List)(object)((global::java.util.Collection)copy.getRoutes()).stream().map((global::java.util.function.Function)(object)new PostStepOptimizer.RouteAssessFunction(costAssessor)).flatMap((global::java.util.function.Function)(object)new PostStepOptimizer.StreamIdentityFunction()).map((global::java.util.function.Function)(object)new PostStepOptimizer.PairToResultFunction()).collect(global::java.util.stream.Collectors.toList());
			return global::org.apache.commons.lang3.tuple.Pair.of((object)copy, (object)warnings);
		}

		/// <summary>
		/// Returns one route's failing (node, constraint) pairs, with node pairs first and pillar
		/// pairs after them. Failing pillars are also removed from the route, which is marked
		/// unassessed, while failing nodes are left in place.
		/// </summary>
		private static java.util.stream.Stream AssessRoute(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			// Keeps only elements whose runtime class implements INode and casts them. This list
			// is taken before any pillar is removed, so later removals do not change which nodes
			// are checked.
			java.util.List nodes = (java.util.List)(object)((global::java.util.Collection)route.getRouteOptimizableElements()).stream().filter((global::java.util.function.Predicate)(object)new PostStepOptimizer.NodePredicate()).map((global::java.util.function.Function)(object)new PostStepOptimizer.NodeCastFunction()).collect(global::java.util.stream.Collectors.toList());
			// The route's pillars are checked as a separate list from the node elements above.
			java.util.List pillars = route.getRoutePillars();
			// Pillars are matched and removed before node constraints are checked, so each node
			// constraint is assessed against the route without the failing pillars. Swapping these
			// two steps can change which node constraints fail.
			java.util.List violatedPillars = new PostStepOptimizer.ConstraintMatcher().MatchConstraints(costAssessor, route, pillars);
			((global::java.lang.Iterable)violatedPillars).forEach((global::java.util.function.Consumer)(object)new PostStepOptimizer.PillarPairRemover(route));
			// The forEach that follows passes each pair to PairNoopConsumer, which does nothing.
			// Violated nodes therefore stay on the route and only appear in the result.
			java.util.List violatedNodes = new PostStepOptimizer.ConstraintMatcher().MatchConstraints(costAssessor, route, nodes);
			((global::java.lang.Iterable)violatedNodes).forEach((global::java.util.function.Consumer)(object)new PostStepOptimizer.PairNoopConsumer());
			// Pillar pairs are appended to the node list, so node pairs come first in the returned
			// stream.
			violatedNodes.addAll((global::java.util.Collection)violatedPillars);
			return ((global::java.util.Collection)violatedNodes).stream();
		}

		/// <summary>
		/// Backs CreateViolationAssessor: works on a copy of the entity and returns the copy with
		/// the warnings gathered. Any failure caught below is logged and yields the copy with an
		/// empty warning list, including a run that exceeds the 60-second wait. The list is empty
		/// because warnings are only added as the last step of the try block.
		/// </summary>
		private static org.apache.commons.lang3.tuple.Pair AssessViolations(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, java.util.Optional violationFilter, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			com.draravan.jopt.member.bucket.entity.IEntity copy = entity.copy();
			// Lists the copy's node elements, taken before either run. CollectRouteOutcome removes
			// from a route the first of these whose id matches a key of its violation map.
			java.util.List nodeElements = (java.util.List)(object)((global::java.util.Collection)copy.getOptimizableElements()).stream().filter((global::java.util.function.Predicate)(object)new PostStepOptimizer.NodeElementPredicate()).collect(global::java.util.stream.Collectors.toList());
			// The first optimization runs on the copy. Its EmptyScheme is created with it, given
			// the caller's cost assessor and set on it before startRunAsync is called.
			com.draravan.jopt.framework.body.Optimization optimization = new com.draravan.jopt.framework.body.Optimization();
			((com.draravan.jopt.framework.body.IOptimization)optimization).setInitialEntity(copy);
			// The scheme is bound to this optimization object, so the second run below needs its
			// own scheme.
			com.draravan.jopt.framework.body.scheme.EmptyScheme scheme = new com.draravan.jopt.framework.body.scheme.EmptyScheme(optimization);
			scheme.setCostAssessor(costAssessor);
			((com.draravan.jopt.framework.body.IOptimization)optimization).setOptimizationScheme((com.draravan.jopt.framework.body.scheme.IOptimizationScheme)scheme);
			// Declared outside the try so it can still be returned after a caught failure.
			java.util.LinkedList warnings = new java.util.LinkedList();
			com.draravan.jopt.framework.outcomewrapper.IOptimizationResult firstResult;
			java.util.LinkedList pillars;
			com.draravan.jopt.framework.body.Optimization secondOptimization;
			com.draravan.jopt.framework.body.scheme.EmptyScheme secondScheme;
			com.draravan.jopt.framework.outcomewrapper.IOptimizationResult secondResult;
			java.util.function.Predicate pillarFilter;
			java.util.LinkedList violationCodes;
			java.util.function.Predicate violationGroupFilter;
			java.util.function.Predicate entryFilter;
			try
			{
				// Blocks for at most 60 seconds. On timeout or failure, get throws and control
				// goes to the catch, so nothing after this line runs.
				firstResult = (com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)((java.util.concurrent.Future)((com.draravan.jopt.framework.body.IOptimization)optimization).startRunAsync()).get(60L, java.util.concurrent.TimeUnit.SECONDS);
				// Collects every pillar of every route in the first result, not only failing ones,
				// and is later passed to WarningCollector. The forEach that follows also removes
				// violated node elements route by route.
				pillars = new java.util.LinkedList();
				((global::java.lang.Iterable)((com.draravan.jopt.framework.outcomewrapper.IOptimizationOutcome)firstResult).getRoutes()).forEach((global::java.util.function.Consumer)(object)new PostStepOptimizer.RouteOutcomeCollector(pillars, nodeElements));
				// A second optimization runs on the same copy with the same assessor, after the
				// first result has been read. The warnings come from this second result.
				secondOptimization = new com.draravan.jopt.framework.body.Optimization();
				((com.draravan.jopt.framework.body.IOptimization)secondOptimization).setInitialEntity(copy);
				secondScheme = new com.draravan.jopt.framework.body.scheme.EmptyScheme(secondOptimization);
				secondScheme.setCostAssessor(costAssessor);
				((com.draravan.jopt.framework.body.IOptimization)secondOptimization).setOptimizationScheme((com.draravan.jopt.framework.body.scheme.IOptimizationScheme)secondScheme);
				// Uses the same 60-second limit as the first run.
				secondResult = (com.draravan.jopt.framework.outcomewrapper.IOptimizationResult)((java.util.concurrent.Future)((com.draravan.jopt.framework.body.IOptimization)secondOptimization).startRunAsync()).get(60L, java.util.concurrent.TimeUnit.SECONDS);
				// A warning entry's key must be a pillar element with a real geo location.
				pillarFilter = (java.util.function.Predicate)(object)new PostStepOptimizer.RealGeoLocationPredicate();
				// Holds the Integer codes of the filter's violations. It stays empty when no
				// filter is given, and IsViolationCodeIncluded then does not consult it.
				violationCodes = new java.util.LinkedList();
				// When present, the Optional holds a List of IViolation whose codes are appended
				// here. An empty Optional leaves the list empty.
				violationFilter.ifPresent((java.util.function.Consumer)(object)new PostStepOptimizer.ListAppender(violationCodes));
				// Passes a violation list when any of its violations has a code in violationCodes,
				// or any violation at all when the filter is absent. An empty list never passes.
				// Example: filter codes [3, 7] and a list with codes [1, 7] pass because of the 7.
				violationGroupFilter = (java.util.function.Predicate)(object)new PostStepOptimizer.ViolationGroupPredicate(violationFilter, violationCodes);
				// An entry passes only when both its key and its value pass. WarningCollector
				// receives this filter wrapped in an Optional, together with the pillars gathered
				// from the first run.
				entryFilter = (java.util.function.Predicate)(object)new PostStepOptimizer.EntryMatchPredicate(pillarFilter, violationGroupFilter);
				((global::java.util.List)warnings).addAll((global::java.util.Collection)com.draravan.jopt.revision.algorithm.poststepmanagment.PostStepOptimization.WarningCollector.CollectWarnings(secondResult, java.util.Optional.of((object)entryFilter), pillars));
			}
			catch (global::System.Exception caught)
			{
				// Turns the caught .NET exception into a java.lang.Exception when it is one.
				java.lang.Exception mapped = global::IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(caught, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				// Anything that does not map to java.lang.Exception, such as a java.lang.Error, is
				// rethrown unchanged.
				if (mapped == null)
				{
					throw;
				}
				// Logs at error level, then execution falls through to return the copy with
				// whatever the warning list holds.
				log.error("single assessment optimization:", (global::System.Exception)mapped);
			}
			return global::org.apache.commons.lang3.tuple.Pair.of((object)copy, (object)warnings);
		}

		/// <summary>
		/// Writes the code and the description with no separator between them and a trailing space,
		/// at debug level.
		/// </summary>
		private static void LogWarning(com.draravan.jopt.framework.codedefinition.IWarningEvent warning)
		{
			log.debug(new java.lang.StringBuilder().append((object)warning.getCode()).append(warning.getDescription()).append(" ").toString());
		}

		/// <summary>
		/// Removes the element before marking the route unassessed; RemovePillar does the same two
		/// steps in the reverse order.
		/// </summary>
		private static void RemoveElement(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			route.removeOptimizableElement(element);
			route.setIsUnassessed(true);
		}

		/// <summary>
		/// The pair's key is cast to IPillarNode, so only pairs built from route pillars can be
		/// handled here. A plain node would fail the cast.
		/// </summary>
		private static void RemovePillar(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, org.apache.commons.lang3.tuple.Pair pair)
		{
			route.setIsUnassessed(true);
			route.removeRoutePillar((com.draravan.jopt.member.unit.node.IPillarNode)pair.getKey());
		}

		/// <summary>
		/// Returns true only when the element has pillar flavour and also reports a real geo
		/// location, so a pillar without one is rejected.
		/// </summary>
		private static bool IsPillarWithRealGeoLocation(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			bool matches;
			if (global::com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.PillarFlavourValue == element.getFlavour() && element.hasRealGeoLocation())
				matches = true;
			else
				matches = false;
			return matches;
		}

		/// <summary>
		/// Indents each message under the timestamp line written by LogTimestamp.
		/// </summary>
		private static void LogMessage(string message)
		{
			log.debug(new java.lang.StringBuilder().append("       ").append(message).toString());
		}

		/// <summary>
		/// Matches on equal ids, but only when the violation list is non-empty, so an id mapped to
		/// an empty list removes nothing.
		/// </summary>
		private static bool MatchesElementId(string id, java.util.List violations, com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			bool matches;
			if (java.lang.String.instancehelper_equals(element.getId(), (object)id) && !violations.isEmpty())
				matches = true;
			else
				matches = false;
			return matches;
		}

		/// <summary>
		/// Logs the day followed by a colon, then each of that day's messages on its own indented
		/// debug line.
		/// </summary>
		private static void LogTimestamp(java.time.ZonedDateTime day, java.util.List messages)
		{
			log.debug(new java.lang.StringBuilder().append((object)day).append(": ").toString());
			((global::java.lang.Iterable)messages).forEach((global::java.util.function.Consumer)(object)new PostStepOptimizer.MessageLogger());
		}

		/// <summary>
		/// Removes at most one element per id, because findFirst stops at the first node element
		/// whose id equals the map key. Later elements with the same id stay, and if none matches
		/// the route is untouched.
		/// </summary>
		private static void RemoveViolatedElement(java.util.List elements, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, string id, java.util.List violations)
		{
			((global::java.util.Collection)elements).stream().filter((java.util.function.Predicate)(object)new PostStepOptimizer.ElementIdPredicate(id, violations)).findFirst().ifPresent((java.util.function.Consumer)(object)new PostStepOptimizer.ElementRemover(route));
		}

		/// <summary>
		/// Maps each violation to its boxed Integer code and appends the codes. Duplicate codes are
		/// kept, which does not affect the contains checks made later.
		/// </summary>
		private static void AppendViolationCodes(java.util.List codes, java.util.List violations)
		{
			codes.addAll((global::java.util.Collection)(object)((global::java.util.Collection)violations).stream().map((global::java.util.function.Function)(object)new PostStepOptimizer.ViolationCodeMapper()).collect(global::java.util.stream.Collectors.toList()));
		}

		/// <summary>
		/// Runs once per route of the first result. It adds all of the route's pillars to the
		/// shared list, then for each entry of the route's node violation map (element id to
		/// violation list) removes the matching node element from that route.
		/// </summary>
		private static void CollectRouteOutcome(java.util.List pillars, java.util.List nodeElements, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			pillars.addAll((global::java.util.Collection)route.getRoutePillars());
			java.util.Map violationMap = route.getRouteCostAndViolationController().getNodeViolationMap();
			violationMap.forEach((java.util.function.BiConsumer)(object)new PostStepOptimizer.NodeViolationConsumer(nodeElements, route));
		}

		/// <summary>
		/// Backs CreatePropertyAssessor. Unlike the other two assessors, it returns the entity it
		/// was given, not a copy, paired with the analyzer's warnings.
		/// </summary>
		private static org.apache.commons.lang3.tuple.Pair AssessProperties(java.util.Optional propertyProvider, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.entity.IEntity entity)
		{
			// Runs before the analyzer is created; keep it first so the new analyzer is
			// constructed after the reset.
			com.draravan.jopt.util.DutyWarnings.VisitLoadAnalyzer.ResetStatics();
			// The cost assessor is always wrapped in an Optional here, while the property provider
			// is passed on exactly as the caller gave it, possibly empty.
			com.draravan.jopt.util.DutyWarnings.VisitLoadAnalyzer analyzer = new com.draravan.jopt.util.DutyWarnings.VisitLoadAnalyzer(entity, propertyProvider, java.util.Optional.of((object)costAssessor));
			// BuildWarnings runs before GetWarnings. It returns a map keyed by day with a list of
			// message strings, and that map is only logged.
			java.util.Map dailyMessages = analyzer.BuildWarnings();
			dailyMessages.forEach((java.util.function.BiConsumer)(object)new PostStepOptimizer.TimestampLogger());
			// Read after BuildWarnings; each warning is logged at debug level, and the same list
			// is returned.
			java.util.List warnings = analyzer.GetWarnings();
			((global::java.lang.Iterable)warnings).forEach((global::java.util.function.Consumer)(object)new PostStepOptimizer.WarningLogger());
			return global::org.apache.commons.lang3.tuple.Pair.of((object)entity, (object)warnings);
		}

		/// <summary>
		/// With no filter, every violation is included; with a filter, only violations whose
		/// Integer code is in codes. Example: codes [4] include a violation with code 4 and exclude
		/// one with code 5.
		/// </summary>
		private static bool IsViolationCodeIncluded(java.util.Optional violationFilter, java.util.List codes, com.draravan.jopt.member.unit.violation.IViolation violation)
		{
			bool included;
			if (!violationFilter.isPresent() || codes.contains((object)java.lang.Integer.valueOf(violation.getCode())))
				included = true;
			else
				included = false;
			return included;
		}

		/// <summary>
		/// anyMatch stops at the first included violation and returns false for an empty list.
		/// </summary>
		private static bool HasIncludedViolation(java.util.Optional violationFilter, java.util.List codes, java.util.List violations)
		{
			return ((global::java.util.Collection)violations).stream().anyMatch((java.util.function.Predicate)(object)new PostStepOptimizer.ViolationCodePredicate(violationFilter, codes));
		}

		/// <summary>
		/// The &amp;&amp; short-circuits, so the value filter is not tested when the key filter
		/// fails.
		/// </summary>
		private static bool MatchesEntry(java.util.function.Predicate keyFilter, java.util.function.Predicate valueFilter, java.util.Map.Entry entry)
		{
			bool matches;
			if (keyFilter.test(entry.getKey()) && valueFilter.test(entry.getValue()))
				matches = true;
			else
				matches = false;
			return matches;
		}

		/// <summary>
		/// Lets flatMap merge each route's stream into one stream without changing its elements.
		/// </summary>
		private static global::java.util.stream.Stream IdentityStream(global::java.util.stream.Stream stream)
		{
			return stream;
		}

		/// <summary>
		/// The key is the node and the value is the failing constraint, in the order
		/// FindViolatedConstraint builds them.
		/// </summary>
		private static com.draravan.jopt.util.Events.ActionRequiredWarning ToActionRequiredWarning(org.apache.commons.lang3.tuple.Pair pair)
		{
			return new com.draravan.jopt.util.Events.ActionRequiredWarning((com.draravan.jopt.member.unit.node.INode)pair.getKey(), (com.draravan.jopt.member.unit.condition.IConstraint)pair.getValue());
		}

		/// <summary>
		/// Checks the runtime class against INode, which gives the same answer as an instanceof
		/// test for a non-null element.
		/// </summary>
		private static bool IsNodeElement(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.node.INode>.Value.isAssignableFrom(global::java.lang.Object.instancehelper_getClass((object)element));
		}

		/// <summary>
		/// Does nothing with the pair, so violated nodes passed here stay on their route.
		/// </summary>
		private static void IgnorePair(org.apache.commons.lang3.tuple.Pair pair)
		{
		}

		/// <summary>
		/// Unchecked cast, reached only after NodePredicate has passed the element.
		/// </summary>
		private static com.draravan.jopt.member.unit.node.INode ToNode(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return (com.draravan.jopt.member.unit.node.INode)element;
		}

		/// <summary>
		/// Performs the same test as IsNodeElement; the route check uses this one, while the
		/// violation check uses IsNodeElement.
		/// </summary>
		private static bool IsNode(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			return global::ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.node.INode>.Value.isAssignableFrom(global::java.lang.Object.instancehelper_getClass((object)element));
		}

		/// <summary>
		/// Private, so the class is never instantiated and every member is used statically.
		/// </summary>
		private PostStepOptimizer()
		{
		}

		/// <summary>
		/// Returns the route-check function. It captures only the assessor and each apply call
		/// copies the entity it is given, so the same function can be applied to many entities.
		/// </summary>
		public static java.util.function.Function CreateEntityAssessor(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
		{
			return (java.util.function.Function)(object)new PostStepOptimizer.EntityAssessFunction(ieca);
		}

		/// <summary>
		/// Returns the property-check function. Its arguments take the Optional first and the
		/// assessor second, the reverse of CreateViolationAssessor.
		/// </summary>
		public static java.util.function.Function CreatePropertyAssessor(java.util.Optional o, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca)
		{
			return (java.util.function.Function)(object)new PostStepOptimizer.EntityPropertyAssessFunction(o, ieca);
		}

		/// <summary>
		/// Returns the violation-check function. The Optional, when present, must hold a List of
		/// IViolation, because its value is cast to a List and each element to IViolation.
		/// </summary>
		public static java.util.function.Function CreateViolationAssessor(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional o)
		{
			return (java.util.function.Function)(object)new PostStepOptimizer.EntityViolationAssessFunction(ieca, o);
		}

		/// <summary>
		/// Runs before any static member is used, so log is set before any factory-built function
		/// can log.
		/// </summary>
		static PostStepOptimizer()
		{
			log = org.apache.logging.log4j.LogManager.getLogger(global::ikvm.@internal.ClassLiteral<PostStepOptimizer>.Value);
		}

		/// <summary>
		/// For a list of nodes, finds those with a failing hard constraint and returns them as
		/// (node, constraint) pairs. It holds no state, so creating a new instance for each call
		/// behaves the same as sharing one.
		/// </summary>
		internal class ConstraintMatcher : java.lang.Object
		{
			/// <summary>
			/// Returns at most one pair per node, because findAny takes any failing hard
			/// constraint. A node with several failures therefore reports only one, and the stream
			/// contract does not fix which. Example: constraints [soft failing, hard passing, hard
			/// failing] give a pair with the third.
			/// </summary>
			private static java.util.Optional FindViolatedConstraint(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node)
			{
				java.util.List constraints = node.getConstraints();
				// A node with no constraints returns empty at once, without building a stream.
				if (((global::java.util.Collection)constraints).isEmpty())
					return java.util.Optional.empty();
				// ConstraintSatisfiedPredicate passes a constraint when it is not satisfied, so
				// this filter keeps only failing hard constraints.
				java.util.Optional violated = ((global::java.util.Collection)constraints).stream().filter((java.util.function.Predicate)(object)new PostStepOptimizer.ConstraintMatcher.HardConstraintPredicate()).filter((java.util.function.Predicate)(object)new PostStepOptimizer.ConstraintMatcher.ConstraintSatisfiedPredicate(costAssessor, node, route)).findAny();
				if (violated.isPresent())
				{
					org.apache.commons.lang3.tuple.Pair pair = global::org.apache.commons.lang3.tuple.Pair.of((object)node, violated.get());
					return java.util.Optional.of((object)pair);
				}
				return java.util.Optional.empty();
			}

			/// <summary>
			/// Returns true when the constraint reports it is not satisfied for this node on this
			/// route under this assessor.
			/// </summary>
			private static bool IsViolated(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.condition.IConstraint constraint)
			{
				return !constraint.isSatisfied(costAssessor, node, route);
			}

			/// <summary>
			/// Casts the Optional's contents back to Pair; the only caller is PairCastFunction,
			/// whose input is a Pair built in FindViolatedConstraint.
			/// </summary>
			private static org.apache.commons.lang3.tuple.Pair ToPair(object value)
			{
				return (org.apache.commons.lang3.tuple.Pair)value;
			}

			internal ConstraintMatcher()
			{
			}

			/// <summary>
			/// Keeps input order: each node maps to an Optional, empty ones are dropped, and the
			/// rest are unwrapped and cast to Pair. Example: nodes [a, b, c] where only b fails
			/// give [(b, constraint)]; an empty list gives an empty list.
			/// </summary>
			internal virtual java.util.List MatchConstraints(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, java.util.List nodes)
			{
				return (java.util.List)(object)((global::java.util.Collection)nodes).stream().map((global::java.util.function.Function)(object)new PostStepOptimizer.ConstraintMatcher.ConstraintMatchFunction(costAssessor, route)).filter((global::java.util.function.Predicate)(object)new PostStepOptimizer.ConstraintMatcher.OptionalIsPresentPredicate()).map((global::java.util.function.Function)(object)new PostStepOptimizer.ConstraintMatcher.OptionalValueFunction()).map((global::java.util.function.Function)(object)new PostStepOptimizer.ConstraintMatcher.PairCastFunction()).collect(global::java.util.stream.Collectors.toList());
			}

			/// <summary>
			/// Binds the assessor and the route so each streamed node can be passed to
			/// FindViolatedConstraint.
			/// </summary>
			private sealed class ConstraintMatchFunction : java.util.function.Function
			{
				private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

				private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

				internal ConstraintMatchFunction(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
				{
					this.costAssessor = costAssessor;
					this.route = route;
				}

				public object apply(object value)
				{
					return PostStepOptimizer.ConstraintMatcher.FindViolatedConstraint(this.costAssessor, this.route, (com.draravan.jopt.member.unit.node.INode)value);
				}

				/// <summary>
				/// compose and andThen defer to the interface's default implementations, as they do
				/// in every adapter class below.
				/// </summary>
				public java.util.function.Function compose(java.util.function.Function other)
				{
					return global::java.util.function.Function.__DefaultMethods.compose(this, other);
				}

				public java.util.function.Function andThen(java.util.function.Function other)
				{
					return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
				}
			}

			/// <summary>
			/// Keeps Optionals that hold a value, dropping nodes with no failing hard constraint.
			/// </summary>
			private sealed class OptionalIsPresentPredicate : java.util.function.Predicate
			{
				internal OptionalIsPresentPredicate()
				{
				}

				public bool test(object value)
				{
					return ((java.util.Optional)value).isPresent();
				}

				public java.util.function.Predicate @and(java.util.function.Predicate other)
				{
					return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
				}

				public java.util.function.Predicate negate()
				{
					return global::java.util.function.Predicate.__DefaultMethods.negate(this);
				}

				public java.util.function.Predicate @or(java.util.function.Predicate other)
				{
					return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
				}
			}

			/// <summary>
			/// Unwraps an Optional that the earlier filter has already shown to be present.
			/// </summary>
			private sealed class OptionalValueFunction : java.util.function.Function
			{
				internal OptionalValueFunction()
				{
				}

				public object apply(object value)
				{
					return ((java.util.Optional)value).get();
				}

				public java.util.function.Function compose(java.util.function.Function other)
				{
					return global::java.util.function.Function.__DefaultMethods.compose(this, other);
				}

				public java.util.function.Function andThen(java.util.function.Function other)
				{
					return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
				}
			}

			/// <summary>
			/// Casts each unwrapped value to Pair through ToPair.
			/// </summary>
			private sealed class PairCastFunction : java.util.function.Function
			{
				internal PairCastFunction()
				{
				}

				public object apply(object value)
				{
					return PostStepOptimizer.ConstraintMatcher.ToPair(value);
				}

				public java.util.function.Function compose(java.util.function.Function other)
				{
					return global::java.util.function.Function.__DefaultMethods.compose(this, other);
				}

				public java.util.function.Function andThen(java.util.function.Function other)
				{
					return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
				}
			}

			/// <summary>
			/// Keeps only hard constraints, so soft constraints never produce a pair here.
			/// </summary>
			private sealed class HardConstraintPredicate : java.util.function.Predicate
			{
				internal HardConstraintPredicate()
				{
				}

				public bool test(object value)
				{
					return ((com.draravan.jopt.member.unit.condition.IConstraint)value).isHard();
				}

				public java.util.function.Predicate @and(java.util.function.Predicate other)
				{
					return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
				}

				public java.util.function.Predicate negate()
				{
					return global::java.util.function.Predicate.__DefaultMethods.negate(this);
				}

				public java.util.function.Predicate @or(java.util.function.Predicate other)
				{
					return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
				}
			}

			/// <summary>
			/// Despite its name, test returns true when the constraint is violated, through
			/// IsViolated.
			/// </summary>
			private sealed class ConstraintSatisfiedPredicate : java.util.function.Predicate
			{
				private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

				private readonly com.draravan.jopt.member.unit.node.INode node;

				private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

				internal ConstraintSatisfiedPredicate(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
				{
					this.costAssessor = costAssessor;
					this.node = node;
					this.route = route;
				}

				public bool test(object value)
				{
					return PostStepOptimizer.ConstraintMatcher.IsViolated(this.costAssessor, this.node, this.route, (com.draravan.jopt.member.unit.condition.IConstraint)value);
				}

				public java.util.function.Predicate @and(java.util.function.Predicate other)
				{
					return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
				}

				public java.util.function.Predicate negate()
				{
					return global::java.util.function.Predicate.__DefaultMethods.negate(this);
				}

				public java.util.function.Predicate @or(java.util.function.Predicate other)
				{
					return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
				}
			}
		}

		/// <summary>
		/// Function returned by CreateEntityAssessor; it holds only the assessor and delegates each
		/// entity to AssessEntity.
		/// </summary>
		private sealed class EntityAssessFunction : java.util.function.Function
		{
			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			internal EntityAssessFunction(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				this.costAssessor = costAssessor;
			}

			public object apply(object value)
			{
				return PostStepOptimizer.AssessEntity(this.costAssessor, (com.draravan.jopt.member.bucket.entity.IEntity)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Function returned by CreatePropertyAssessor; it forwards its two captured values and the
		/// entity to AssessProperties.
		/// </summary>
		private sealed class EntityPropertyAssessFunction : java.util.function.Function
		{
			private readonly java.util.Optional propertyProvider;

			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			internal EntityPropertyAssessFunction(java.util.Optional propertyProvider, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				this.propertyProvider = propertyProvider;
				this.costAssessor = costAssessor;
			}

			public object apply(object value)
			{
				return PostStepOptimizer.AssessProperties(this.propertyProvider, this.costAssessor, (com.draravan.jopt.member.bucket.entity.IEntity)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Function returned by CreateViolationAssessor; it forwards its captured assessor and
		/// filter with the entity to AssessViolations.
		/// </summary>
		private sealed class EntityViolationAssessFunction : java.util.function.Function
		{
			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			private readonly java.util.Optional violationFilter;

			internal EntityViolationAssessFunction(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor, java.util.Optional violationFilter)
			{
				this.costAssessor = costAssessor;
				this.violationFilter = violationFilter;
			}

			public object apply(object value)
			{
				return PostStepOptimizer.AssessViolations(this.costAssessor, this.violationFilter, (com.draravan.jopt.member.bucket.entity.IEntity)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Reduces the copy's elements to node elements in AssessViolations.
		/// </summary>
		private sealed class NodeElementPredicate : java.util.function.Predicate
		{
			internal NodeElementPredicate()
			{
			}

			public bool test(object value)
			{
				return PostStepOptimizer.IsNodeElement((com.draravan.jopt.member.unit.IOptimizationElement)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Shares the pillar list and the node-element list with AssessViolations, so every route
		/// it visits adds to and reads from the same two lists.
		/// </summary>
		private sealed class RouteOutcomeCollector : java.util.function.Consumer
		{
			private readonly java.util.List pillars;

			private readonly java.util.List nodeElements;

			internal RouteOutcomeCollector(java.util.List pillars, java.util.List nodeElements)
			{
				this.pillars = pillars;
				this.nodeElements = nodeElements;
			}

			public void accept(object value)
			{
				PostStepOptimizer.CollectRouteOutcome(this.pillars, this.nodeElements, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Key filter for warning entries: a pillar with a real geo location.
		/// </summary>
		private sealed class RealGeoLocationPredicate : java.util.function.Predicate
		{
			internal RealGeoLocationPredicate()
			{
			}

			public bool test(object value)
			{
				return PostStepOptimizer.IsPillarWithRealGeoLocation((com.draravan.jopt.member.unit.IOptimizationElement)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Fills the shared code list from the filter's violation list.
		/// </summary>
		private sealed class ListAppender : java.util.function.Consumer
		{
			private readonly java.util.List codes;

			internal ListAppender(java.util.List codes)
			{
				this.codes = codes;
			}

			public void accept(object value)
			{
				PostStepOptimizer.AppendViolationCodes(this.codes, (java.util.List)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Holds the same list that ListAppender fills, so it sees the codes added earlier in
		/// AssessViolations.
		/// </summary>
		private sealed class ViolationGroupPredicate : java.util.function.Predicate
		{
			private readonly java.util.Optional violationFilter;

			private readonly java.util.List codes;

			internal ViolationGroupPredicate(java.util.Optional violationFilter, java.util.List codes)
			{
				this.violationFilter = violationFilter;
				this.codes = codes;
			}

			public bool test(object value)
			{
				return PostStepOptimizer.HasIncludedViolation(this.violationFilter, this.codes, (java.util.List)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Combines a key filter and a value filter on a Map.Entry; both must pass.
		/// </summary>
		private sealed class EntryMatchPredicate : java.util.function.Predicate
		{
			private readonly java.util.function.Predicate keyFilter;

			private readonly java.util.function.Predicate valueFilter;

			internal EntryMatchPredicate(java.util.function.Predicate keyFilter, java.util.function.Predicate valueFilter)
			{
				this.keyFilter = keyFilter;
				this.valueFilter = valueFilter;
			}

			public bool test(object value)
			{
				return PostStepOptimizer.MatchesEntry(this.keyFilter, this.valueFilter, (java.util.Map.Entry)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Tests a single violation inside the anyMatch of HasIncludedViolation.
		/// </summary>
		private sealed class ViolationCodePredicate : java.util.function.Predicate
		{
			private readonly java.util.Optional violationFilter;

			private readonly java.util.List codes;

			internal ViolationCodePredicate(java.util.Optional violationFilter, java.util.List codes)
			{
				this.violationFilter = violationFilter;
				this.codes = codes;
			}

			public bool test(object value)
			{
				return PostStepOptimizer.IsViolationCodeIncluded(this.violationFilter, this.codes, (com.draravan.jopt.member.unit.violation.IViolation)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Maps an IViolation to its boxed Integer code, matching the boxed comparison made by
		/// codes.contains.
		/// </summary>
		private sealed class ViolationCodeMapper : java.util.function.Function
		{
			internal ViolationCodeMapper()
			{
			}

			public object apply(object value)
			{
				return java.lang.Integer.valueOf(((com.draravan.jopt.member.unit.violation.IViolation)value).getCode());
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Receives each (element id, violation list) entry of a route's node violation map and
		/// passes it, with the route, to RemoveViolatedElement.
		/// </summary>
		private sealed class NodeViolationConsumer : java.util.function.BiConsumer
		{
			private readonly java.util.List nodeElements;

			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

			internal NodeViolationConsumer(java.util.List nodeElements, com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.nodeElements = nodeElements;
				this.route = route;
			}

			public void accept(object key, object value)
			{
				PostStepOptimizer.RemoveViolatedElement(this.nodeElements, this.route, (string)key, (java.util.List)value);
			}

			public java.util.function.BiConsumer andThen(java.util.function.BiConsumer other)
			{
				return global::java.util.function.BiConsumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Carries the id and the violation list that MatchesElementId needs.
		/// </summary>
		private sealed class ElementIdPredicate : java.util.function.Predicate
		{
			private readonly string id;

			private readonly java.util.List violations;

			internal ElementIdPredicate(string id, java.util.List violations)
			{
				this.id = id;
				this.violations = violations;
			}

			public bool test(object value)
			{
				return PostStepOptimizer.MatchesElementId(this.id, this.violations, (com.draravan.jopt.member.unit.IOptimizationElement)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Removes the found element from the bound route and marks that route unassessed.
		/// </summary>
		private sealed class ElementRemover : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

			internal ElementRemover(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.route = route;
			}

			public void accept(object value)
			{
				PostStepOptimizer.RemoveElement(this.route, (com.draravan.jopt.member.unit.IOptimizationElement)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Logs one day's entry from the analyzer's message map.
		/// </summary>
		private sealed class TimestampLogger : java.util.function.BiConsumer
		{
			internal TimestampLogger()
			{
			}

			public void accept(object key, object value)
			{
				PostStepOptimizer.LogTimestamp((java.time.ZonedDateTime)key, (java.util.List)value);
			}

			public java.util.function.BiConsumer andThen(java.util.function.BiConsumer other)
			{
				return global::java.util.function.BiConsumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Logs each warning returned by GetWarnings.
		/// </summary>
		private sealed class WarningLogger : java.util.function.Consumer
		{
			internal WarningLogger()
			{
			}

			public void accept(object value)
			{
				PostStepOptimizer.LogWarning((com.draravan.jopt.framework.codedefinition.IWarningEvent)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Logs each message of one day, indented.
		/// </summary>
		private sealed class MessageLogger : java.util.function.Consumer
		{
			internal MessageLogger()
			{
			}

			public void accept(object value)
			{
				PostStepOptimizer.LogMessage((string)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Maps a route to its stream of failing pairs. AssessRoute removes failing pillars as a
		/// side effect while the outer stream is being collected.
		/// </summary>
		private sealed class RouteAssessFunction : java.util.function.Function
		{
			private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

			internal RouteAssessFunction(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor)
			{
				this.costAssessor = costAssessor;
			}

			public object apply(object value)
			{
				return PostStepOptimizer.AssessRoute(this.costAssessor, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Supplies the identity mapping that flatMap uses to merge the per-route streams.
		/// </summary>
		private sealed class StreamIdentityFunction : java.util.function.Function
		{
			internal StreamIdentityFunction()
			{
			}

			public object apply(object value)
			{
				return PostStepOptimizer.IdentityStream((java.util.stream.Stream)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Turns each (node, constraint) pair into an ActionRequiredWarning.
		/// </summary>
		private sealed class PairToResultFunction : java.util.function.Function
		{
			internal PairToResultFunction()
			{
			}

			public object apply(object value)
			{
				return PostStepOptimizer.ToActionRequiredWarning((org.apache.commons.lang3.tuple.Pair)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Reduces route elements to INode instances in AssessRoute.
		/// </summary>
		private sealed class NodePredicate : java.util.function.Predicate
		{
			internal NodePredicate()
			{
			}

			public bool test(object value)
			{
				return PostStepOptimizer.IsNode((com.draravan.jopt.member.unit.IOptimizationElement)value);
			}

			public java.util.function.Predicate @and(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@and(this, other);
			}

			public java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__DefaultMethods.negate(this);
			}

			public java.util.function.Predicate @or(java.util.function.Predicate other)
			{
				return global::java.util.function.Predicate.__DefaultMethods.@or(this, other);
			}
		}

		/// <summary>
		/// Casts an element that has already passed NodePredicate to INode.
		/// </summary>
		private sealed class NodeCastFunction : java.util.function.Function
		{
			internal NodeCastFunction()
			{
			}

			public object apply(object value)
			{
				return PostStepOptimizer.ToNode((com.draravan.jopt.member.unit.IOptimizationElement)value);
			}

			public java.util.function.Function compose(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.compose(this, other);
			}

			public java.util.function.Function andThen(java.util.function.Function other)
			{
				return global::java.util.function.Function.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Removes each failing pillar from its bound route.
		/// </summary>
		private sealed class PillarPairRemover : java.util.function.Consumer
		{
			private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

			internal PillarPairRemover(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
			{
				this.route = route;
			}

			public void accept(object value)
			{
				PostStepOptimizer.RemovePillar(this.route, (org.apache.commons.lang3.tuple.Pair)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}

		/// <summary>
		/// Consumes violated-node pairs with no effect, leaving those nodes on the route.
		/// </summary>
		private sealed class PairNoopConsumer : java.util.function.Consumer
		{
			internal PairNoopConsumer()
			{
			}

			public void accept(object value)
			{
				PostStepOptimizer.IgnorePair((org.apache.commons.lang3.tuple.Pair)value);
			}

			public java.util.function.Consumer andThen(java.util.function.Consumer other)
			{
				return global::java.util.function.Consumer.__DefaultMethods.andThen(this, other);
			}
		}
	}
}
