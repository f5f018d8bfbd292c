/*
 * Keeps the routes of a group of entities in step with one route of the first entity in the list,
 * which the code treats as the master. RedistributeRoute and RedistributeElements take the master
 * from the head of the list and find the route's index on it. They then align every other entity's
 * route at that index through SyncRoute or MoveElementsToRoute, and SyncRoute can recurse into
 * further indices when elements have to move between routes. Next they set the master route's
 * lockdown or inactive state, pillar optimizable flags and lockdown times, and reorder the
 * caller's entity list in place. TryActivateRoute, also reached through HasNoAssessableEntities,
 * tries to reopen a route instead: it recomputes the pillar arrival maps and unlocks pillars whose
 * detail times reach a lockdown time. The small nested classes carry captured values as Java
 * predicates, functions and consumers, so each stream call can hand its items to one of the
 * helpers.
 */
using System;
using System.Collections.Generic;
namespace com.draravan.jopt.member.unit.routing {


[global::IKVM.Attributes.SourceFileAttribute(null)] public partial class RouteRedistributor : java.lang.Object, IRouteAssigner {
/// <summary>
/// Holds the same text that UnlockReachedPillar searches for in element ids. A pillar whose id
/// contains this text anywhere is never switched back to optimizable there.
/// </summary>
public const string PlaceholderMarker = "PLACEHOLDER";

/// <summary>
/// Holds the same text as the second id marker that UnlockReachedPillar tests. An id containing it
/// also keeps its pillar non-optimizable in that method.
/// </summary>
public const string BlockMarker = "BLOCK";

internal bool hasPendingChange = false;

/// <summary>
/// Created once in the static constructor. SyncRoute writes the slave-only optimizable elements to
/// it at debug level before it hands them off to other routes.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)] private static org.apache.logging.log4j.Logger logger;

[global::System.Runtime.CompilerServices.SpecialNameAttribute()][global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public static void ResetState() {}

/// <summary>
/// Predicate behind HasNoAssessableEntities. It returns true when entity l's route at index i is
/// not locked down and TryActivateRoute fails to reopen it. The locked-down check has to come first
/// because TryActivateRoute also returns false for a locked route. Without this check, every locked
/// route would count as a failure, and HasNoAssessableEntities would return false whenever any
/// entity had a locked route at that index.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool CannotActivateRoute(int i, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor j, java.util.Optional k, com.draravan.jopt.member.bucket.entity.IEntity l) {
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute m = l.getRoute(i);
			if (m.isLockedDown()) {
				return false;
			}

			// The test is not read-only. Pillars that TryActivateRoute unlocks, and the assessment
			// it runs, stay on the route even when it returns false.
			return (!com.draravan.jopt.member.unit.routing.RouteRedistributor.TryActivateRoute(m, j, k));
		}

/// <summary>
/// Filter for ReassignRouteElements. It picks the entities whose route at index i still reports not
/// finalized, so FinalizeRouteOnEntity is applied only to those.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsRouteNotFinalized(int i, com.draravan.jopt.member.bucket.entity.IEntity j) {
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute k = j.getRoute(i);
			if (!k.isFinalized()) {
				return true;
			}

			return false;
		}

/// <summary>
/// Compares by reference, not with equals. An entity that already holds the master's route object
/// at index i is skipped by RedistributeElements, while one that holds an equal but separate route
/// is still processed.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsDifferentRoute(int i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, com.draravan.jopt.member.bucket.entity.IEntity k) {
			return !object.ReferenceEquals(k.getRoute(i), j);
		}

/// <summary>
/// The lockdown or inactive state is set on k, the master route passed in. The finalizer flag and
/// the unassessed mark go on l's own route at index i. When l holds k itself at that index, all of
/// these land on the same object.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void FinalizeRouteOnEntity(int i, bool j, com.draravan.jopt.member.bucket.route.ILogicEntityRoute k, com.draravan.jopt.member.bucket.entity.IEntity l) {
			int m;
			if (j) {
				m = 1;
			} else {
				m = 0;
			}

			com.draravan.jopt.member.bucket.route.ILogicEntityRoute n = l.getRoute(i);
			// When j is true, the route gets the lockdown state plus FinalizedRouteFinalizerFlag.
			// When j is false, it gets the inactive state plus InactiveRouteFinalizerFlag.
			// ReassignRouteElements uses the same pairing on the master route.
			if (m != 0) {
				k.setIsLockedDown(true);
				n.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.FinalizedRouteFinalizerFlag);
			} else {
				k.setIsInactive(true);
				n.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.InactiveRouteFinalizerFlag);
			}

			// The entity's route is flagged for reassessment in both branches. The assess loop at
			// the end of ReassignRouteElements then covers it, because these entities come from
			// the same list.
			n.setIsUnassessed(true);
		}

/// <summary>
/// Sets the entity's unassessed mark directly before assess(entity, false). This way every entity
/// in the list is flagged for assessment, whatever state the earlier sync and lockdown steps left
/// it in.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void AssessEntity(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor i, com.draravan.jopt.member.bucket.entity.IEntity j) {
			j.setIsUnassessed(true);
			i.assess(j, false);
		}

/// <summary>
/// True when EntityRouteUtil.ElementsOnlyInFirst(i, j) returns a non-empty list.
/// RedistributeElements uses it to choose the entities it moves to the front of the caller's list.
/// HasMissingElements does the same test for ReassignRouteElements.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool HasUnsharedElements(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.entity.IEntity j) {
			java.util.List k = com.draravan.jopt.util.EntityRouting.EntityRouteUtil.ElementsOnlyInFirst(i, j);
			return (!k.isEmpty());
		}

/// <summary>
/// Finds route k's position on master i with indexOf, which compares with equals and returns the
/// first equal route. The slave j's route at that same index is then synced against k. SyncRoute
/// reaches this method for each master route that holds elements the slave must give up, which
/// makes SyncRoute recursive.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private void SyncRouteOf(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.entity.IEntity j, com.draravan.jopt.member.bucket.route.ILogicEntityRoute k) {
			int l = i.getRoutes().indexOf(k);
			this.SyncRoute(i, k, j, l);
		}

/// <summary>
/// Reorders the arguments so the stream consumer can pass the entity last, then forwards straight
/// to SyncRoute with l as the slave and k as the index.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private void SyncRouteToEntity(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, int k, com.draravan.jopt.member.bucket.entity.IEntity l) {
			this.SyncRoute(i, j, l, k);
		}

/// <summary>
/// Makes slave k's route at index l match master route j, where i is the master entity. If the
/// element structures match, one exchange is the whole job. Otherwise the optimizable,
/// none-optimizable and pillar lists are compared in both directions. Elements that only the master
/// route has are stripped from every route of the slave before the exchange. Elements that only the
/// slave route has are handed off by syncing each other master route that holds them.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private void SyncRoute(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, com.draravan.jopt.member.bucket.entity.IEntity k, int l) {
			// m follows the slave's current route at this index. After each exchange it is reset
			// to j, so a later exchange in the same call passes the master route as both
			// arguments.
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute m = k.getRoute(l);
			// A matching structure short-circuits all list comparison.
			if (j.hasSameElementsStructure(m)) {
				k.exchangeExistingRouteWithExistingRoute(m, j);
			} else {
				java.util.List n = j.getRouteOptimizableElements();
				java.util.List o = j.getRouteNoneOptimizableElements();
				java.util.List p = j.getRoutePillars();
				java.util.List q = m.getRouteOptimizableElements();
				java.util.List r = m.getRouteNoneOptimizableElements();
				java.util.List s = m.getRoutePillars();
				// t, u and v hold the optimizable, none-optimizable and pillar elements that the
				// master route has and the slave route lacks. For example, master optimizable [a,
				// b, c] against slave [b] gives t = [a, c]. For the same lists, w below is empty.
				java.util.List t = this.Difference(n, q);
				java.util.List u = this.Difference(o, r);
				java.util.List v = this.Difference(p, s);
				// w, x and y are the reverse: elements that the slave route holds and the master
				// route does not. These drive the hand-off step further down.
				java.util.List w = this.Difference(q, n);
				java.util.List x = this.Difference(r, o);
				java.util.List y = this.Difference(s, p);
				int z;
				// z is 1 when any of the three master-only lists is non-empty.
				if (t.isEmpty() && u.isEmpty() && v.isEmpty()) {
					z = 0;
				} else {
					z = 1;
				}

				int ab;
				// ab is 1 when the slave route holds anything the master route lacks.
				if (w.isEmpty() && x.isEmpty() && y.isEmpty()) {
					ab = 0;
				} else {
					ab = 1;
				}

				// Neither side has extra elements, yet hasSameElementsStructure failed. The lists
				// therefore differ only in ways that Difference ignores, such as order or repeated
				// entries, and a plain exchange follows.
				if (z == 0 && ab == 0) {
					k.exchangeExistingRouteWithExistingRoute(m, j);
					m = j;
				}

				if (z != 0) {
					// The master-only elements are removed from every route of the slave, not just
					// route m. This stops such an element from staying on another slave route once
					// the master route that carries it has been exchanged in.
					k.getRoutes().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteElementRemover(t, u, v));
					k.setIsUnassessed(true);
					k.exchangeExistingRouteWithExistingRoute(m, j);
					m = j;
					j.setIsUnassessed(true);
				}

				if (ab != 0) {
					// The message contains only the slave-only optimizable elements. The
					// none-optimizable and pillar differences are not logged.
					com.draravan.jopt.member.unit.routing.RouteRedistributor.logger.debug(new java.lang.StringBuilder().append("need2RedistributeNodesInSlaveRoute: ").append(w).toString());
					// Collects every other master route that holds any slave-only element, in any
					// of its lists, before the exchange. distinct drops repeated entries, so each
					// such route is synced once.
					java.util.List ac = (java.util.List) i.getRoutes().stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteRedistributionFilter(j, w, x, y)).distinct().collect(java.util.stream.Collectors.toList());
					// If the master-only branch above has already run, m equals j here and the
					// exchange receives the same route twice.
					k.exchangeExistingRouteWithExistingRoute(m, j);
					j.setIsUnassessed(true);
					// Each collected route triggers a nested SyncRoute at that route's own index.
					// Example, treating all elements as optimizable: master routes are [{a},
					// {b,c}] and slave routes are [{a,b}, {c}], synced at index 0. That gives w =
					// [b], so {b,c} is collected and slave route 0 is exchanged. At index 1, t =
					// [b], so b is stripped from all slave routes and {b,c} is exchanged in.
					ac.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteElementRedistributor(this, i, k));
				}
			}
		}

/// <summary>
/// Aligns slave k's route at index m with master route j for RedistributeElements, where l lists
/// the elements being fixed on the master route. Unless the structures match, q chooses the path. q
/// = 1 runs the full SyncRoute. q = 0 keeps the slave route: l is removed from the optimizable
/// lists of all slave routes and added to the slave route's none-optimizable list. n and o control
/// the lockdown times written on that path.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;ILjava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;)V")] private void MoveElementsToRoute(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, com.draravan.jopt.member.bucket.entity.IEntity k, java.util.List l, int m, java.util.Optional n, java.util.Optional o) {
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute p = k.getRoute(m);
			if (j.hasSameElementsStructure(p)) {
				k.exchangeExistingRouteWithExistingRoute(p, j);
			} else {
				// The method starts on the full-sync path, and the two checks below may switch it
				// to the lighter move path.
				int q = 1;
				// When neither route has pillars, there is nothing to align, so the move path is
				// taken.
				if (j.getRoutePillars().isEmpty() && p.getRoutePillars().isEmpty()) {
					q = 0;
				}

				// Whenever j has pillars, q is still 1 at this point, because the first check
				// needs both pillar lists to be empty.
				if (!j.getRoutePillars().isEmpty() && q != 0) {
					// r is the master route's last pillar. Whether it is extendable decides
					// whether the extension case applies.
					com.draravan.jopt.member.unit.node.IPillarNode r = (com.draravan.jopt.member.unit.node.IPillarNode) j.getRoutePillars().get(j.getRoutePillars().size() - 1);
					int s;
					if (r is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode) {
						s = 1;
					} else {
						s = 0;
					}

					// t stays null when the slave route has no pillars. The type test below is
					// then false, and v is compared as it is.
					com.draravan.jopt.member.unit.node.IPillarNode t = null;
					if (!p.getRoutePillars().isEmpty()) {
						t = (com.draravan.jopt.member.unit.node.IPillarNode) p.getRoutePillars().get(p.getRoutePillars().size() - 1);
					}

					// Compares the pillar lists without their trailing extendable pillars: u is
					// the master pillars minus r, and v is the slave pillars minus t when t is
					// extendable. Example: master [P1, E] with E extendable against slave [P2]
					// gives u = [P1] and v = [P2]. These differ, so E is added to the slave route
					// and q becomes 0. Against slave [P1], the lists are equal and q stays 1.
					if (s != 0) {
						java.util.List u = new java.util.ArrayList(j.getRoutePillars());
						u.remove(r);
						java.util.List v = new java.util.ArrayList(p.getRoutePillars());
						if (t is com.draravan.jopt.member.unit.node.@event.IPillarExtendableNode) {
							v.remove(t);
						}

						// List equality compares element by element and in order. Only a
						// difference leads to addRoutePillar and the move path.
						if (!v.Equals(u)) {
							p.addRoutePillar(r);
							q = 0;
						}
					}
				}

				// Runs the full sync when the pillar checks did not clear q, for example when the
				// master has pillars but the last one is not extendable.
				if (q != 0) {
					this.SyncRoute(i, j, k, m);
				} else {
					// Move path: every slave route drops l from its optimizable list, then route p
					// takes l into its none-optimizable list. Both the slave entity and p are
					// flagged for reassessment.
					k.getRoutes().stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteElementsRemover(l, n, o));
					k.setIsUnassessed(true);
					p.addAllToNoneOptimizableElements(l);
					p.setIsUnassessed(true);
				}
			}
		}

/// <summary>
/// Reorders the arguments for EntityRedistributionAction, which receives the slave entity last. It
/// forwards to MoveElementsToRoute with o as the slave.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private void MoveElementsToEntity(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, java.util.List k, int l, java.util.Optional m, java.util.Optional n, com.draravan.jopt.member.bucket.entity.IEntity o) {
			this.MoveElementsToRoute(i, j, o, k, l, m, n);
		}

/// <summary>
/// Syncs every entity's route at iler's index with master ie's route there, then closes that route.
/// When b is true, the route is locked down and its elements become fixed. When b is false, the
/// route is made inactive. l is the caller's list and is reordered in place. Every entry of l is
/// assessed at the end, once per entry, so an entity that appears twice is assessed twice.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;Z)V")] public virtual void ReassignRouteElements(com.draravan.jopt.member.bucket.entity.IEntity ie, java.util.List l, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional o1, java.util.Optional o2, bool b) {
			int i;
			if (b) {
				i = 1;
			} else {
				i = 0;
			}

			// indexOf uses equals, so iler only needs to equal a route on ie. k is ie's own object
			// at that index: the slaves are synced against it, and it is the route that gets
			// locked.
			int j = ie.getRoutes().indexOf(iler);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute k = ie.getRoute(j);
			// Skips entities that already hold k itself at index j, which always includes the
			// master. distinct stops a repeated entity from being synced twice.
			java.util.List m = (java.util.List) l.stream().distinct().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteNotOnEntityFilter(j, k)).collect(java.util.stream.Collectors.toList());
			m.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteRedistributionAction(this, ie, k, j));

			// Sets the lockdown or inactive state and the matching finalizer flag on the master
			// route. The other entities' routes get the same flag further down.
			if (i != 0) {
				k.setIsLockedDown(true);
				k.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.FinalizedRouteFinalizerFlag);
			} else {
				k.setIsInactive(true);
				k.addFlag(com.draravan.jopt.member.bucket.route.LogicEntityRouteFlag.InactiveRouteFinalizerFlag);
			}

			k.setIsUnassessed(true);
			// When the route is locked down, every optimizable element is moved to the
			// none-optimizable list. The getter is called again for each of the two calls, so
			// removing before adding would hand the add call a list that had already been emptied.
			if (!k.getRouteOptimizableElements().isEmpty() && i != 0) {
				k.addAllToNoneOptimizableElements(k.getRouteOptimizableElements());
				k.removeAllFromOptimizableElements(k.getRouteOptimizableElements());
			}

			// Lockdown: each optimizable pillar loses its optimizable status and takes o2 as its
			// lockdown time if present, and a pillar without a resource gets the route's current
			// visiting resource. Inactive: pillars only lose optimizable status and take o2, and
			// no resource is attached.
			if (i != 0) {
				k.getRoutePillars().stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarLockdownSetter(o2, k));
			} else {
				k.getRoutePillars().stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarOptimizableClearer(o2));
			}

			// Node elements still in the optimizable list are made non-optimizable. A node that
			// was optimizable also gets o2 as its lockdown time, while a node that was already
			// non-optimizable keeps its old time.
			k.getRouteOptimizableElements().stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarElementFilter()).map(new com.draravan.jopt.member.unit.routing.RouteRedistributor.ElementNodeCaster()).forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.NodeLockdownSetter(o2));
			// Entities for which ElementsOnlyInFirst(ie, entity) is non-empty are moved to the
			// front of l. Each one is inserted at index 0 in turn, so they end up in reverse
			// order: l = [M, A, B, C] with A and C selected becomes [C, A, M, B]. The head of l,
			// which GetMasterEntity reads, can change this way.
			java.util.List q = (java.util.List) l.stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.SharedRouteEntityFilter(ie)).collect(java.util.stream.Collectors.toList());
			// removeAll drops every occurrence, and q holds each occurrence the filter kept, so a
			// repeated entity keeps its number of copies after the prepend.
			l.removeAll(q);
			q.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.EntityPrepender(l, ie));

			// Read after the reorder. Entities whose route at j still reports not finalized get
			// the flag that matches b on that route.
			java.util.List s = (java.util.List) l.stream().distinct().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteIndexEntityFilter(j)).collect(java.util.stream.Collectors.toList());
			if (!s.isEmpty()) {
				s.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.RouteLockdownApplier(j, i != 0, k));
			}

			// Assessment comes last, so it sees the synced routes, the new flags and the final
			// order of l. It runs over l without distinct.
			l.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.CostAssessmentAction(ieca));
		}

/// <summary>
/// Tries to reopen route iler for optimization and reports whether it succeeded. A locked route is
/// refused untouched, and a route without pillars is reopened at once. Otherwise the effective
/// pillar arrival maps are computed on the route, or on a copy without its optimizable elements.
/// Pillars whose detail time reaches o (or 0 when o is empty) become optimizable. The route is
/// reopened only when the arrival maps come back present, and on failure it keeps its earlier
/// inactive state and flags.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;)Z")] public static bool TryActivateRoute(com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional o) {
			if (iler.isLockedDown()) {
				return false;
			} else if (!iler.hasRoutePillars()) {
				// With no pillars to check, the route is made active, its flags are cleared, it is
				// marked for reassessment, and the method reports success.
				iler.setIsInactive(false);
				iler.getFlags().clear();
				iler.setIsUnassessed(true);
				return true;
			} else {
				int i;
				// i remembers whether the route was inactive. The route is switched active only
				// while the arrival maps are computed and is reset right after.
				if (iler.isInactive()) {
					i = 1;
				} else {
					i = 0;
				}

				if (i != 0) {
					iler.setIsInactive(false);
				}

				com.draravan.jopt.member.bucket.route.ILogicEntityRoute j = iler;
				// If the route has optimizable elements, the calculation works on a copy stripped
				// of them, so iler keeps its own list. If it has none, iler itself is used and
				// marked unassessed, which also makes the assessment step below run.
				if (!iler.getRouteOptimizableElements().isEmpty()) {
					j = iler.copy();
					j.clearOptimizableElements();
				} else {
					iler.setIsUnassessed(true);
				}

				// Both false flags are passed through unchanged. Only EffectiveLatestArrivals is
				// kept from the result, and only whether it is present decides success at the end.
				java.util.Optional k = com.draravan.jopt.framework.firstentitycreation.PillarDroper.calcEffectivePillarArrivalsMaps(j, ieca, false, false);
				java.util.Optional l = java.util.Optional.empty();
				if (k.isPresent()) {
					l = java.util.Optional.of(((global::com.draravan.jopt.framework.firstentitycreation.PillarDroper.PillarArrivalMaps) k.get()).EffectiveLatestArrivals);
				}

				if (i != 0) {
					iler.setIsInactive(true);
				}

				// Runs when the route is marked unassessed, either from before this call or from
				// the branch above. The route is switched active for the duration and requests
				// element details before assessRouteIgnoreEntity. These are the detail items that
				// UnlockReachedPillar then reads through getRouteElementsDetailController.
				if (iler.isUnassessed() && !iler.getRoutePillars().isEmpty()) {
					int m;
					if (iler.isInactive()) {
						m = 1;
					} else {
						m = 0;
					}

					if (m != 0) {
						iler.setIsInactive(false);
					}

					iler.setIsUnassessed(true);
					iler.setRequestElementDetails(true);
					ieca.assessRouteIgnoreEntity(iler, true, true);
					if (m != 0) {
						iler.setIsInactive(true);
					}
				}

				if (!iler.getRoutePillars().isEmpty()) {
					int n;
					// n follows the property provider's unlocated idle time setting. It decides
					// whether idle time counts toward a pillar's time in UnlockReachedPillar.
					if (ieca.getPropertyProvider().getPropertyProviderHelper().isUnlocatedIdleTime()) {
						n = 1;
					} else {
						n = 0;
					}

					// An empty o gives a threshold of 0, so any pillar whose time is at least 0
					// can be unlocked.
					long p = 0L;
					if (o.isPresent()) {
						p = ((java.lang.Long) o.get()).longValue();
					}

					long q = p;
					iler.getRoutePillars().stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarLockdownUpdater(iler, n != 0, q));
				}

				// Calls setOptimizable(true) again on every node in the optimizable list that is
				// already optimizable. Non-optimizable nodes and elements that are not nodes are
				// left as they are.
				iler.getRouteOptimizableElements().stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.NodeElementFilter()).map(new com.draravan.jopt.member.unit.routing.RouteRedistributor.ElementToNodeMapper()).forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.OptimizableNodeReset());
				// Success needs present arrival maps. The latest-arrival map is stored, the route
				// is made active, its flags are cleared, and it is marked unassessed.
				if (l.isPresent()) {
					iler.setEffectivePillarLatestArrivalMap((java.util.Map) l.get());
					iler.setIsInactive(false);
					iler.getFlags().clear();
					iler.setIsUnassessed(true);
					return true;
				}

				// On failure, the pillar unlocks and the assessment stay in place, and the flags
				// and inactive state are left as they were.
				return false;
			}
		}

/// <summary>
/// Sets pillar l optimizable again when its detail time is at or past lockdown time k. Pillars that
/// are already optimizable are skipped, as are pillars without a detail item and pillars whose id
/// contains either marker. j true means idle time is unlocated and is therefore left out of the
/// pillar's time.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void UnlockReachedPillar(com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, bool j, long k, com.draravan.jopt.member.unit.node.IPillarNode l) {
			int m;
			if (j) {
				m = 1;
			} else {
				m = 0;
			}

			if (!((com.draravan.jopt.member.unit.node.INode) l).isOptimizable()) {
				com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem n = i.getRouteElementsDetailController().getElementDetails(l);
				if (n != null) {
					// The pillar's time is arrival minus transition, plus idle time when j is
					// false. Example: arrival 1000, transition 200, idle 50 and k = 850. With j
					// false, 850 >= 850 unlocks the pillar. With j true, 800 keeps it locked.
					long o = n.getArrivalTime() - n.getTransitionTime();
					if (m == 0) {
						o += n.getIdleTime();
					}

					if (o >= k) {
						global::System.String p = ((com.draravan.jopt.member.unit.IOptimizationElement) l).getId();
						// Substring match on the id, so the marker text anywhere in the id blocks
						// the unlock.
						if (!((string) p).Contains("PLACEHOLDER") && !((string) p).Contains("BLOCK")) {
							((com.draravan.jopt.member.unit.node.INode) l).setOptimizable(true, true);
						}
					}
				}
			}
		}

/// <summary>
/// Cast that runs after IsNodeForLockdown has filtered, so it only ever receives INode elements.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static com.draravan.jopt.member.unit.node.INode AsNodeForLockdown(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return (com.draravan.jopt.member.unit.node.INode)i;
		}

/// <summary>
/// Calls setOptimizable(true) only on nodes that are already optimizable, so it never turns a
/// locked node back on.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void RefreshOptimizable(com.draravan.jopt.member.unit.node.INode i) {
			if (i.isOptimizable()) {
				i.setOptimizable(true);
			}
		}

/// <summary>
/// Unboxes the Long that Optional.ifPresent hands over from LockNode. An empty Optional never
/// reaches this method.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void SetNodeLockdownTime(com.draravan.jopt.member.unit.node.INode i, java.lang.Long j) {
			i.setLockdownTime(j.longValue());
		}

/// <summary>
/// Reached from LockPillar through PillarLockdownClearer, right after the pillar has been made
/// non-optimizable.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void SetPillarLockdownTime(com.draravan.jopt.member.unit.node.IPillarNode i, java.lang.Long j) {
			((com.draravan.jopt.member.unit.node.INode) i).setLockdownTime(j.longValue());
		}

/// <summary>
/// The master is whichever entity is first in the list. A null or empty list fails with
/// IllegalStateException before any route is touched.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Lcom/draravan/jopt/member/bucket/entity/IEntity;")] private com.draravan.jopt.member.bucket.entity.IEntity GetMasterEntity(java.util.List i) {
			if (i == null) {
				throw new java.lang.IllegalStateException("Entities can not be null.");
			} else if (i.isEmpty()) {
				throw new java.lang.IllegalStateException("Entities can not be empty.");
			} else {
				return (com.draravan.jopt.member.bucket.entity.IEntity)i.get(0);
			}
		}

/// <summary>
/// Inserts k at index 0 and shifts the rest, so after repeated calls the last entity inserted is at
/// the head.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void PrependEntity(java.util.List i, com.draravan.jopt.member.bucket.entity.IEntity j, com.draravan.jopt.member.bucket.entity.IEntity k) {
			i.add(0, k);
		}

/// <summary>
/// Returns a copy of i with every occurrence of any element of j removed, compared by equals. The
/// order of i is kept and neither input is changed. Example: i = [a, b, a, c] and j = [a] give [b,
/// c].
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;)Ljava/util/List<+Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")] private java.util.List Difference(java.util.List i, java.util.List j) {
			java.util.List k = new java.util.ArrayList(i);
			k.removeAll(j);
			return k;
		}

/// <summary>
/// Removes the optimizable, none-optimizable and pillar differences. The none-optimizable ones are
/// taken out of both element lists, since this route may still hold them as optimizable. Each
/// removal that is carried out marks the route unassessed.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void RemoveElementsFromRoute(java.util.List i, java.util.List j, java.util.List k, com.draravan.jopt.member.bucket.route.ILogicEntityRoute l) {
			if (!i.isEmpty()) {
				l.removeAllFromOptimizableElements(i);
				l.setIsUnassessed(true);
			}

			if (!j.isEmpty()) {
				l.removeAllFromOptimizableElements(j);
				l.getRouteNoneOptimizableElements().removeAll(j);
				l.setIsUnassessed(true);
			}

			if (!k.isEmpty()) {
				l.removeRoutePillars(k);
				l.setIsUnassessed(true);
			}
		}

/// <summary>
/// Reached from RemoveElementsFromEntityRoute when its first Optional is present. The Long k comes
/// from that Optional, but the time written to each node comes from j, and nothing is written when
/// j is empty.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void ApplyLockdownToElements(java.util.List i, java.util.Optional j, java.lang.Long k) {
			i.stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.NodeCheckFilter()).map(new com.draravan.jopt.member.unit.routing.RouteRedistributor.ElementToNodeCaster()).forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.NodeLockdownApplier(j));
		}

/// <summary>
/// Acts only when removing i from the route's optimizable list returns true. In that case the route
/// is marked unassessed and, if j is present, the node elements of i get k's time as their lockdown
/// time. A route that held none of i is left untouched.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void RemoveElementsFromEntityRoute(java.util.List i, java.util.Optional j, java.util.Optional k, com.draravan.jopt.member.bucket.route.ILogicEntityRoute l) {
			int m;
			if (l.removeAllFromOptimizableElements(i)) {
				m = 1;
			} else {
				m = 0;
			}

			if (m != 0) {
				l.setIsUnassessed(true);
				j.ifPresent(new com.draravan.jopt.member.unit.routing.RouteRedistributor.LockdownTimeRouteRemover(i, k));
			}
		}

/// <summary>
/// Used by RedistributeElements. A pillar that is still optimizable is made non-optimizable and
/// then given i's lockdown time if present. A pillar without a resource gets route j's current
/// visiting resource. Pillars that are already non-optimizable keep their time.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void LockPillar(java.util.Optional i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, com.draravan.jopt.member.unit.node.IPillarNode k) {
			if (((com.draravan.jopt.member.unit.node.INode) k).isOptimizable()) {
				((com.draravan.jopt.member.unit.node.INode) k).setOptimizable(false);
				i.ifPresent(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarLockdownClearer(k));
			}

			if (!k.isResourceAttached()) {
				k.attachResource(j.getCurrentVisitingResource());
			}
		}

/// <summary>
/// Overwrites the node's lockdown time whether or not the node is optimizable, unlike LockNode.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void ApplyLockdownTime(java.util.Optional i, com.draravan.jopt.member.unit.node.INode j) {
			if (i.isPresent()) {
				j.setLockdownTime(((java.lang.Long) i.get()).longValue());
			}
		}

/// <summary>
/// Inactive counterpart of FinalizePillar. No resource is attached, and the time is written while
/// the pillar is still optimizable, before the flag is cleared.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void DeactivatePillar(java.util.Optional i, com.draravan.jopt.member.unit.node.IPillarNode j) {
			if (((com.draravan.jopt.member.unit.node.INode) j).isOptimizable()) {
				i.ifPresent(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarLockdownRemover(j));
				((com.draravan.jopt.member.unit.node.INode) j).setOptimizable(false);
			}
		}

/// <summary>
/// Same reference test as IsDifferentRoute, used by ReassignRouteElements.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsOtherRoute(int i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, com.draravan.jopt.member.bucket.entity.IEntity k) {
			return !object.ReferenceEquals(k.getRoute(i), j);
		}

/// <summary>
/// True when route m, other than master route i, holds any of the elements j, k or l that the slave
/// route had and the master lacks, whichever list of m holds them.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool NeedsRedistribution(com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, java.util.List j, java.util.List k, java.util.List l, com.draravan.jopt.member.bucket.route.ILogicEntityRoute m) {
			// The master route never counts, even if it holds the elements.
			if (object.ReferenceEquals(i, m)) {
				return false;
			}
			// All three lists of m are pooled in one set, so an element counts wherever m keeps
			// it. Each of the three slave-only lists is then checked against that pool.
			java.util.HashSet n = new java.util.HashSet((java.util.Collection) m.getRouteOptimizableElements());
			n.addAll((java.util.Collection) m.getRouteNoneOptimizableElements());
			n.addAll((java.util.Collection) m.getRoutePillars());
			return !java.util.Collections.disjoint(n, j) || !java.util.Collections.disjoint(n, k) || !java.util.Collections.disjoint(n, l);
		}

/// <summary>
/// Same test as HasUnsharedElements. ReassignRouteElements uses it to choose the entities moved to
/// the front of its list.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool HasMissingElements(com.draravan.jopt.member.bucket.entity.IEntity i, com.draravan.jopt.member.bucket.entity.IEntity j) {
			java.util.List k = com.draravan.jopt.util.EntityRouting.EntityRouteUtil.ElementsOnlyInFirst(i, j);
			return (!k.isEmpty());
		}

/// <summary>
/// Type test that keeps the following cast to INode from failing on elements that are not nodes.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsNodeForLockdown(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return i is com.draravan.jopt.member.unit.node.INode;
		}

/// <summary>
/// Reached from DeactivatePillar through PillarLockdownRemover while the pillar is still
/// optimizable.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void SetReleasedPillarLockdownTime(com.draravan.jopt.member.unit.node.IPillarNode i, java.lang.Long j) {
			((com.draravan.jopt.member.unit.node.INode) i).setLockdownTime(j.longValue());
		}

/// <summary>
/// Inserts entity k at index 0, as PrependEntity does. ReassignRouteElements reaches it through
/// EntityPrepender.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void PrependMasterEntity(java.util.List i, com.draravan.jopt.member.bucket.entity.IEntity j, com.draravan.jopt.member.bucket.entity.IEntity k) {
			i.add(0, k);
		}

/// <summary>
/// Called from RedistributeElements when o1 holds a value. Every INode in i gets the time held in
/// j, and nothing is written when j is empty.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void ApplyElementLockdownTimes(java.util.List i, java.util.Optional j, java.lang.Long k) {
			i.stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarNodeFilter()).map(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarNodeCaster()).forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.NodeLockdownSetter2(j));
		}

/// <summary>
/// Lockdown counterpart used by ReassignRouteElements, with the same steps as LockPillar. It clears
/// the optimizable flag, sets the time from i if present, and attaches route j's current visiting
/// resource when the pillar has none.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static void FinalizePillar(java.util.Optional i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j, com.draravan.jopt.member.unit.node.IPillarNode k) {
			if (((com.draravan.jopt.member.unit.node.INode) k).isOptimizable()) {
				((com.draravan.jopt.member.unit.node.INode) k).setOptimizable(false);
				i.ifPresent(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarOptimizableResetter(k));
			}

			if (!k.isResourceAttached()) {
				k.attachResource(j.getCurrentVisitingResource());
			}
		}

/// <summary>
/// Writes the time to any node it receives, optimizable or not, whenever i is present.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void ApplyElementLockdownTime(java.util.Optional i, com.draravan.jopt.member.unit.node.INode j) {
			if (i.isPresent()) {
				j.setLockdownTime(((java.lang.Long) i.get()).longValue());
			}
		}

/// <summary>
/// Cast that runs after IsNodeForElementLockdown has filtered, so it only receives INode elements.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static com.draravan.jopt.member.unit.node.INode AsNodeForElementLockdown(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return (com.draravan.jopt.member.unit.node.INode)i;
		}

/// <summary>
/// Receives the value from FinalizePillar's Optional once the pillar has been made non-optimizable.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void SetFinalizedPillarLockdownTime(com.draravan.jopt.member.unit.node.IPillarNode i, java.lang.Long j) {
			((com.draravan.jopt.member.unit.node.INode) i).setLockdownTime(j.longValue());
		}

/// <summary>
/// A node that is already non-optimizable keeps its time. For an optimizable node, the time is set
/// first and the flag is cleared after.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static void LockNode(java.util.Optional i, com.draravan.jopt.member.unit.node.INode j) {
			if (j.isOptimizable()) {
				i.ifPresent(new com.draravan.jopt.member.unit.routing.RouteRedistributor.NodeLockdownTimeSetter(j));
				j.setOptimizable(false);
			}
		}

/// <summary>
/// Type test ahead of AsNodeForElementLockdown.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsNodeForElementLockdown(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return i is com.draravan.jopt.member.unit.node.INode;
		}

/// <summary>
/// Cast that runs after IsNodeForRelease has filtered the stream.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static com.draravan.jopt.member.unit.node.INode AsNodeForRelease(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return (com.draravan.jopt.member.unit.node.INode)i;
		}

[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsNodeForRelease(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return i is com.draravan.jopt.member.unit.node.INode;
		}

/// <summary>
/// Cast that runs after IsNodeForReset has filtered the stream.
/// </summary>
[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static com.draravan.jopt.member.unit.node.INode AsNodeForReset(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return (com.draravan.jopt.member.unit.node.INode)i;
		}

[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)] private static bool IsNodeForReset(com.draravan.jopt.member.unit.IOptimizationElement i) {
			return i is com.draravan.jopt.member.unit.node.INode;
		}

/// <summary>
/// Nothing to set up here. The logger is static and each public method works from its arguments.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public RouteRedistributor() {
	}

/// <summary>
/// True when no entity in l, each counted once, has an open route at index i that TryActivateRoute
/// fails to reopen. An empty l gives true. The call is not read-only: collect runs the filter over
/// every distinct entity, so TryActivateRoute is tried on each unlocked route and its changes stay.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;ILcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;)Z")] public virtual bool HasNoAssessableEntities(java.util.List l, int i, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional o) {
			return (((java.util.List) l.stream().distinct().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.AssessableEntityFilter(i, ieca, o)).collect(java.util.stream.Collectors.toList())).isEmpty());
		}

/// <summary>
/// Takes the first entity of l as master and hands over to ReassignRouteElements with the same
/// list, which is reordered in place. It fails with IllegalStateException on a null or empty list.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAssessor;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;Z)V")] public virtual void RedistributeRoute(java.util.List l, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, java.util.Optional o1, java.util.Optional o2, bool b) {
			int i;
			if (b) {
				i = 1;
			} else {
				i = 0;
			}

			this.ReassignRouteElements(this.GetMasterEntity(l), l, iler, ieca, o1, o2, i != 0);
		}

/// <summary>
/// Fixes the elements in l2 and the pillars in l3 on the master's route at iler's index, and aligns
/// every other entity's route there through MoveElementsToRoute. The method locks on the instance,
/// so two calls on one redistributor run one after the other, while the other public methods take
/// no lock. For the elements, o1 decides whether times are written and o2 supplies the value, while
/// the pillars use o2 alone.
/// </summary>
[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)][global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;Ljava/util/List<Lcom/draravan/jopt/member/unit/node/IPillarNode;>;Ljava/util/Optional<Ljava/lang/Long;>;Ljava/util/Optional<Ljava/lang/Long;>;)V")] public virtual void RedistributeElements(java.util.List l1, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, java.util.List l2, java.util.List l3, java.util.Optional o1, java.util.Optional o2) {
			com.draravan.jopt.member.bucket.entity.IEntity i = this.GetMasterEntity(l1);
			int j = i.getRoutes().indexOf(iler);
			com.draravan.jopt.member.bucket.route.ILogicEntityRoute k = i.getRoute(j);
			// Entities that hold the master route object itself at index j are skipped. Each of
			// the rest goes through MoveElementsToRoute once, since distinct removes repeats.
			java.util.List m = (java.util.List) l1.stream().distinct().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.EntityRouteFilter(j, k)).collect(java.util.stream.Collectors.toList());
			m.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.EntityRedistributionAction(this, i, k, l2, j, o1, o2));

			// The master route is flagged for reassessment whatever the next check finds.
			k.setIsUnassessed(true);
			// Only when the master route has optimizable elements are the elements of l2 moved to
			// its none-optimizable list. Their nodes then get o2's time if both o1 and o2 are
			// present.
			if (!k.getRouteOptimizableElements().isEmpty()) {
				k.addAllToNoneOptimizableElements(l2);
				k.removeAllFromOptimizableElements(l2);
				o1.ifPresent(new com.draravan.jopt.member.unit.routing.RouteRedistributor.LockdownTimeApplier(l2, o2));
			}

			// Every pillar in l3 is locked against the master route k, which also supplies the
			// visiting resource. The code does not check whether k holds the pillar.
			l3.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.PillarLockdownTimeSetter(o2, k));

			// Same front-of-list reorder as in ReassignRouteElements, chosen by
			// ElementsOnlyInFirst(master, entity). No assessment follows here.
			java.util.List p = (java.util.List) l1.stream().filter(new com.draravan.jopt.member.unit.routing.RouteRedistributor.SharedRouteEntityFilter2(i)).collect(java.util.stream.Collectors.toList());
			l1.removeAll(p);
			p.stream().forEach(new com.draravan.jopt.member.unit.routing.RouteRedistributor.EntityPrepender2(l1, i));
		}

/// <summary>
/// Runs once, before the type is first used, and creates the logger for this class.
/// </summary>
static RouteRedistributor() {
			logger = org.apache.logging.log4j.LogManager.getLogger(ikvm.@internal.ClassLiteral<com.draravan.jopt.member.unit.routing.RouteRedistributor>.Value);
		}

#region AssessableEntityFilter
/// <summary>
/// Predicate for HasNoAssessableEntities. It carries the route index, the assessor and the lockdown
/// time into CannotActivateRoute, one entity at a time.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class AssessableEntityFilter : java.util.function.Predicate {

private readonly int routeIndex;

private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

private readonly java.util.Optional lockdownTime;

internal AssessableEntityFilter(int i, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor j, java.util.Optional k) {
routeIndex = i;
costAssessor = j;
lockdownTime = k;
}

/// <summary>
/// Returns true for an entity whose open route at the index could not be reopened. The reopening
/// attempt itself changes that route.
/// </summary>
public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.CannotActivateRoute(this.routeIndex, this.costAssessor, this.lockdownTime, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

/// <summary>
/// and, negate and or delegate to the Java Predicate default methods, as they do in each predicate
/// class here.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region PillarLockdownUpdater
/// <summary>
/// Consumer over a route's pillars in TryActivateRoute. The idle setting and the threshold are
/// fixed when it is built, so every pillar in one call is measured against the same values.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarLockdownUpdater : java.util.function.Consumer {

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

/// <summary>
/// True when idle time is unlocated, in which case UnlockReachedPillar leaves idle time out of the
/// pillar's time.
/// </summary>
private readonly bool unlocatedIdleTime;

/// <summary>
/// Compared directly with arrival minus transition, with idle time added when applicable. It is 0
/// when TryActivateRoute received an empty Optional.
/// </summary>
private readonly long lockdownTime;

internal PillarLockdownUpdater(com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, bool j, long k) {
route = i;
unlocatedIdleTime = j;
lockdownTime = k;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.UnlockReachedPillar(this.route, this.unlocatedIdleTime, this.lockdownTime, (com.draravan.jopt.member.unit.node.IPillarNode)i);
}

/// <summary>
/// andThen delegates to the Java Consumer default method, as it does in each consumer class here.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region NodeElementFilter
/// <summary>
/// Keeps the INode elements so that ElementToNodeMapper can cast them in TryActivateRoute's refresh
/// step.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class NodeElementFilter : java.util.function.Predicate {

internal NodeElementFilter() {
	}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsNodeForReset((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region ElementToNodeMapper
/// <summary>
/// Cast step between NodeElementFilter and OptimizableNodeReset.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class ElementToNodeMapper : java.util.function.Function {

internal ElementToNodeMapper() {
	}

public object apply(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.AsNodeForReset((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function compose(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.compose(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function andThen(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region OptimizableNodeReset
/// <summary>
/// Hands each node to RefreshOptimizable, which only touches nodes that are already optimizable.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class OptimizableNodeReset : java.util.function.Consumer {

internal OptimizableNodeReset() {
	}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.RefreshOptimizable((com.draravan.jopt.member.unit.node.INode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region RouteNotOnEntityFilter
/// <summary>
/// Keeps entities whose route at routeIndex is not the master route object, for
/// ReassignRouteElements.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteNotOnEntityFilter : java.util.function.Predicate {

private readonly int routeIndex;

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

internal RouteNotOnEntityFilter(int i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j) {
routeIndex = i;
route = j;
}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsOtherRoute(this.routeIndex, this.route, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region RouteRedistributionAction
/// <summary>
/// Syncs one entity's route at routeIndex with the master route. It holds the redistributor because
/// SyncRoute is an instance method.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteRedistributionAction : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.routing.RouteRedistributor redistributor;

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

/// <summary>
/// Index taken from the master's route list and applied unchanged to each entity's route list.
/// </summary>
private readonly int routeIndex;

internal RouteRedistributionAction(com.draravan.jopt.member.unit.routing.RouteRedistributor i, com.draravan.jopt.member.bucket.entity.IEntity j, com.draravan.jopt.member.bucket.route.ILogicEntityRoute k, int l) {
redistributor = i;
masterEntity = j;
route = k;
routeIndex = l;
}

public void accept(object i) {
this.redistributor.SyncRouteToEntity(this.masterEntity, this.route, this.routeIndex, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarLockdownSetter
/// <summary>
/// Lockdown branch of ReassignRouteElements: applies FinalizePillar to each pillar, with the route
/// as the source of the visiting resource.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarLockdownSetter : java.util.function.Consumer {

private readonly java.util.Optional lockdownTime;

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

internal PillarLockdownSetter(java.util.Optional i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j) {
lockdownTime = i;
route = j;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.FinalizePillar(this.lockdownTime, this.route, (com.draravan.jopt.member.unit.node.IPillarNode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarOptimizableClearer
/// <summary>
/// Inactive branch of ReassignRouteElements: applies DeactivatePillar to each pillar and attaches
/// no resource.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarOptimizableClearer : java.util.function.Consumer {

private readonly java.util.Optional lockdownTime;

internal PillarOptimizableClearer(java.util.Optional i) {
lockdownTime = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.DeactivatePillar(this.lockdownTime, (com.draravan.jopt.member.unit.node.IPillarNode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarElementFilter
/// <summary>
/// Keeps every element that is an INode. The test checks INode only, so non-pillar nodes pass as
/// well.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarElementFilter : java.util.function.Predicate {

internal PillarElementFilter() {
	}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsNodeForRelease((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region ElementNodeCaster
/// <summary>
/// Cast step between PillarElementFilter and NodeLockdownSetter.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class ElementNodeCaster : java.util.function.Function {

internal ElementNodeCaster() {
	}

public object apply(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.AsNodeForRelease((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function compose(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.compose(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function andThen(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region NodeLockdownSetter
/// <summary>
/// Applies LockNode with the lockdown Optional to each node left in the master route's optimizable
/// list.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class NodeLockdownSetter : java.util.function.Consumer {

private readonly java.util.Optional lockdownTime;

internal NodeLockdownSetter(java.util.Optional i) {
lockdownTime = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.LockNode(this.lockdownTime, (com.draravan.jopt.member.unit.node.INode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region SharedRouteEntityFilter
/// <summary>
/// Selects, through HasMissingElements, the entities that ReassignRouteElements moves to the front
/// of its list.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class SharedRouteEntityFilter : java.util.function.Predicate {

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

internal SharedRouteEntityFilter(com.draravan.jopt.member.bucket.entity.IEntity i) {
masterEntity = i;
}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.HasMissingElements(this.masterEntity, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region EntityPrepender
/// <summary>
/// Inserts each selected entity at index 0 of the captured list. That list is the caller's own, so
/// the caller sees the change.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class EntityPrepender : java.util.function.Consumer {

/// <summary>
/// The list is changed while the stream runs over a separate collected list, so the inserts do not
/// disturb the iteration.
/// </summary>
private readonly java.util.List entities;

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

internal EntityPrepender(java.util.List i, com.draravan.jopt.member.bucket.entity.IEntity j) {
entities = i;
masterEntity = j;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.PrependMasterEntity(this.entities, this.masterEntity, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region RouteIndexEntityFilter
/// <summary>
/// Keeps entities whose route at routeIndex is not finalized yet.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteIndexEntityFilter : java.util.function.Predicate {

private readonly int routeIndex;

internal RouteIndexEntityFilter(int i) {
routeIndex = i;
}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsRouteNotFinalized(this.routeIndex, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region RouteLockdownApplier
/// <summary>
/// Per-entity finalizer for ReassignRouteElements. lockDown chooses the lockdown state and flag
/// over the inactive ones.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteLockdownApplier : java.util.function.Consumer {

private readonly int routeIndex;

private readonly bool lockDown;

/// <summary>
/// The master route: FinalizeRouteOnEntity sets its state while flagging the entity's own route.
/// </summary>
private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

internal RouteLockdownApplier(int i, bool j, com.draravan.jopt.member.bucket.route.ILogicEntityRoute k) {
routeIndex = i;
lockDown = j;
route = k;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.FinalizeRouteOnEntity(this.routeIndex, this.lockDown, this.route, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region CostAssessmentAction
/// <summary>
/// Final step of ReassignRouteElements: marks each entity unassessed and then assesses it.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class CostAssessmentAction : java.util.function.Consumer {

private readonly com.draravan.jopt.assessment.costassessor.IEntityCostAssessor costAssessor;

internal CostAssessmentAction(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor i) {
costAssessor = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.AssessEntity(this.costAssessor, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region RouteElementRemover
/// <summary>
/// Applied by SyncRoute to every route of the slave, with the three master-only lists.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteElementRemover : java.util.function.Consumer {

private readonly java.util.List optimizableElements;

private readonly java.util.List noneOptimizableElements;

private readonly java.util.List pillars;

internal RouteElementRemover(java.util.List i, java.util.List j, java.util.List k) {
optimizableElements = i;
noneOptimizableElements = j;
pillars = k;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.RemoveElementsFromRoute(this.optimizableElements, this.noneOptimizableElements, this.pillars, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region RouteRedistributionFilter
/// <summary>
/// Selects master routes, other than masterRoute, that hold any element the slave route had and the
/// master route lacked.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteRedistributionFilter : java.util.function.Predicate {

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute masterRoute;

private readonly java.util.List optimizableElements;

private readonly java.util.List noneOptimizableElements;

private readonly java.util.List pillars;

internal RouteRedistributionFilter(com.draravan.jopt.member.bucket.route.ILogicEntityRoute i, java.util.List j, java.util.List k, java.util.List l) {
masterRoute = i;
optimizableElements = j;
noneOptimizableElements = k;
pillars = l;
}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.NeedsRedistribution(this.masterRoute, this.optimizableElements, this.noneOptimizableElements, this.pillars, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region RouteElementRedistributor
/// <summary>
/// For each selected master route, syncs the slave's route at that route's index. This is the
/// recursive step of SyncRoute.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteElementRedistributor : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.routing.RouteRedistributor redistributor;

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

/// <summary>
/// The slave whose routes are being synced. It stays the same entity through every nested call.
/// </summary>
private readonly com.draravan.jopt.member.bucket.entity.IEntity slaveEntity;

internal RouteElementRedistributor(com.draravan.jopt.member.unit.routing.RouteRedistributor i, com.draravan.jopt.member.bucket.entity.IEntity j, com.draravan.jopt.member.bucket.entity.IEntity k) {
redistributor = i;
masterEntity = j;
slaveEntity = k;
}

public void accept(object i) {
this.redistributor.SyncRouteOf(this.masterEntity, this.slaveEntity, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region EntityRouteFilter
/// <summary>
/// Keeps entities whose route at routeIndex is not the master route object, for
/// RedistributeElements.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class EntityRouteFilter : java.util.function.Predicate {

private readonly int routeIndex;

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

internal EntityRouteFilter(int i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j) {
routeIndex = i;
route = j;
}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsDifferentRoute(this.routeIndex, this.route, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region EntityRedistributionAction
/// <summary>
/// Carries the arguments of MoveElementsToEntity, so each entity from the stream is aligned with
/// the master route.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class EntityRedistributionAction : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.routing.RouteRedistributor redistributor;

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

/// <summary>
/// The elements being fixed on the master route. The same list object is passed to every entity.
/// </summary>
private readonly java.util.List elements;

private readonly int routeIndex;

/// <summary>
/// Decides whether lockdown times are written on the slave routes.
/// </summary>
private readonly java.util.Optional lockdownTime;

/// <summary>
/// Supplies the time value that is written.
/// </summary>
private readonly java.util.Optional pillarLockdownTime;

internal EntityRedistributionAction(com.draravan.jopt.member.unit.routing.RouteRedistributor i, com.draravan.jopt.member.bucket.entity.IEntity j, com.draravan.jopt.member.bucket.route.ILogicEntityRoute k, java.util.List l, int m, java.util.Optional n, java.util.Optional o) {
redistributor = i;
masterEntity = j;
route = k;
elements = l;
routeIndex = m;
lockdownTime = n;
pillarLockdownTime = o;
}

public void accept(object i) {
this.redistributor.MoveElementsToEntity(this.masterEntity, this.route, this.elements, this.routeIndex, this.lockdownTime, this.pillarLockdownTime, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region LockdownTimeApplier
/// <summary>
/// Runs through ifPresent only when o1 holds a value, and passes that value on. The time actually
/// written comes from lockdownTime.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class LockdownTimeApplier : java.util.function.Consumer {

private readonly java.util.List elements;

private readonly java.util.Optional lockdownTime;

internal LockdownTimeApplier(java.util.List i, java.util.Optional j) {
elements = i;
lockdownTime = j;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.ApplyElementLockdownTimes(this.elements, this.lockdownTime, (java.lang.Long)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarLockdownTimeSetter
/// <summary>
/// Applies LockPillar to each pillar passed to RedistributeElements, with the master route as the
/// source of the resource.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarLockdownTimeSetter : java.util.function.Consumer {

private readonly java.util.Optional lockdownTime;

private readonly com.draravan.jopt.member.bucket.route.ILogicEntityRoute route;

internal PillarLockdownTimeSetter(java.util.Optional i, com.draravan.jopt.member.bucket.route.ILogicEntityRoute j) {
lockdownTime = i;
route = j;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.LockPillar(this.lockdownTime, this.route, (com.draravan.jopt.member.unit.node.IPillarNode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region SharedRouteEntityFilter2
/// <summary>
/// Selects, through HasUnsharedElements, the entities that RedistributeElements moves to the front
/// of its list.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class SharedRouteEntityFilter2 : java.util.function.Predicate {

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

internal SharedRouteEntityFilter2(com.draravan.jopt.member.bucket.entity.IEntity i) {
masterEntity = i;
}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.HasUnsharedElements(this.masterEntity, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region EntityPrepender2
/// <summary>
/// Inserts each selected entity at index 0 of the caller's list in RedistributeElements.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class EntityPrepender2 : java.util.function.Consumer {

private readonly java.util.List entities;

private readonly com.draravan.jopt.member.bucket.entity.IEntity masterEntity;

internal EntityPrepender2(java.util.List i, com.draravan.jopt.member.bucket.entity.IEntity j) {
entities = i;
masterEntity = j;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.PrependEntity(this.entities, this.masterEntity, (com.draravan.jopt.member.bucket.entity.IEntity)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region RouteElementsRemover
/// <summary>
/// Applied to every slave route on MoveElementsToRoute's move path.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class RouteElementsRemover : java.util.function.Consumer {

private readonly java.util.List elements;

private readonly java.util.Optional lockdownTime;

private readonly java.util.Optional pillarLockdownTime;

internal RouteElementsRemover(java.util.List i, java.util.Optional j, java.util.Optional k) {
elements = i;
lockdownTime = j;
pillarLockdownTime = k;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.RemoveElementsFromEntityRoute(this.elements, this.lockdownTime, this.pillarLockdownTime, (com.draravan.jopt.member.bucket.route.ILogicEntityRoute)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region LockdownTimeRouteRemover
/// <summary>
/// ifPresent target in RemoveElementsFromEntityRoute. It forwards the elements and the second
/// Optional to ApplyLockdownToElements.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class LockdownTimeRouteRemover : java.util.function.Consumer {

private readonly java.util.List elements;

private readonly java.util.Optional lockdownTime;

internal LockdownTimeRouteRemover(java.util.List i, java.util.Optional j) {
elements = i;
lockdownTime = j;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.ApplyLockdownToElements(this.elements, this.lockdownTime, (java.lang.Long)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region NodeCheckFilter
/// <summary>
/// INode test ahead of ElementToNodeCaster.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class NodeCheckFilter : java.util.function.Predicate {

internal NodeCheckFilter() {
	}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsNodeForLockdown((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region ElementToNodeCaster
/// <summary>
/// Cast step between NodeCheckFilter and NodeLockdownApplier.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class ElementToNodeCaster : java.util.function.Function {

internal ElementToNodeCaster() {
	}

public object apply(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.AsNodeForLockdown((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function compose(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.compose(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function andThen(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region NodeLockdownApplier
/// <summary>
/// Writes the lockdown time to each node from ApplyLockdownToElements when the Optional holds a
/// value.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class NodeLockdownApplier : java.util.function.Consumer {

private readonly java.util.Optional lockdownTime;

internal NodeLockdownApplier(java.util.Optional i) {
lockdownTime = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.ApplyLockdownTime(this.lockdownTime, (com.draravan.jopt.member.unit.node.INode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarLockdownClearer
/// <summary>
/// ifPresent target in LockPillar. It writes the value to the captured pillar after the flag has
/// been cleared.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarLockdownClearer : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

internal PillarLockdownClearer(com.draravan.jopt.member.unit.node.IPillarNode i) {
pillar = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.SetPillarLockdownTime(this.pillar, (java.lang.Long)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarNodeFilter
/// <summary>
/// Keeps INode elements, pillar or not, ahead of PillarNodeCaster.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarNodeFilter : java.util.function.Predicate {

internal PillarNodeFilter() {
	}

public bool test(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.IsNodeForElementLockdown((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region PillarNodeCaster
/// <summary>
/// Cast step between PillarNodeFilter and NodeLockdownSetter2.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarNodeCaster : java.util.function.Function {

internal PillarNodeCaster() {
	}

public object apply(object i) {
return com.draravan.jopt.member.unit.routing.RouteRedistributor.AsNodeForElementLockdown((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function compose(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.compose(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Function andThen(global::java.util.function.Function i) {
return global::java.util.function.Function.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region NodeLockdownSetter2
/// <summary>
/// Writes the time from its Optional to each node in RedistributeElements' element list.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class NodeLockdownSetter2 : java.util.function.Consumer {

private readonly java.util.Optional lockdownTime;

internal NodeLockdownSetter2(java.util.Optional i) {
lockdownTime = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.ApplyElementLockdownTime(this.lockdownTime, (com.draravan.jopt.member.unit.node.INode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region ElementListFilter
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class ElementListFilter : java.util.function.Predicate {

private readonly java.util.List elements;

internal ElementListFilter(java.util.List i) {
elements = i;
}

public bool test(object i) {
return this.elements.contains((com.draravan.jopt.member.unit.IOptimizationElement)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region PillarListFilter
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarListFilter : java.util.function.Predicate {

private readonly java.util.List pillars;

internal PillarListFilter(java.util.List i) {
pillars = i;
}

public bool test(object i) {
return this.pillars.contains((com.draravan.jopt.member.unit.node.IPillarNode)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate and(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.and(this, i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate negate() {
return global::java.util.function.Predicate.__DefaultMethods.negate(this);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Predicate or(global::java.util.function.Predicate i) {
return global::java.util.function.Predicate.__DefaultMethods.or(this, i);
}
}
#endregion

#region NodeLockdownTimeSetter
/// <summary>
/// ifPresent target in LockNode. It runs before the node is made non-optimizable.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class NodeLockdownTimeSetter : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.node.INode node;

internal NodeLockdownTimeSetter(com.draravan.jopt.member.unit.node.INode i) {
node = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.SetNodeLockdownTime(this.node, (java.lang.Long)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarLockdownRemover
/// <summary>
/// ifPresent target in DeactivatePillar. It writes the lockdown time while the pillar is still
/// optimizable.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarLockdownRemover : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

internal PillarLockdownRemover(com.draravan.jopt.member.unit.node.IPillarNode i) {
pillar = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.SetReleasedPillarLockdownTime(this.pillar, (java.lang.Long)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion

#region PillarOptimizableResetter
/// <summary>
/// ifPresent target in FinalizePillar. It writes the lockdown time only, because FinalizePillar has
/// already cleared the optimizable flag.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialNameAttribute()] private sealed class PillarOptimizableResetter : java.util.function.Consumer {

private readonly com.draravan.jopt.member.unit.node.IPillarNode pillar;

internal PillarOptimizableResetter(com.draravan.jopt.member.unit.node.IPillarNode i) {
pillar = i;
}

public void accept(object i) {
com.draravan.jopt.member.unit.routing.RouteRedistributor.SetFinalizedPillarLockdownTime(this.pillar, (java.lang.Long)i);
}

[global::System.Runtime.CompilerServices.SpecialNameAttribute()] public global::java.util.function.Consumer andThen(global::java.util.function.Consumer i) {
return global::java.util.function.Consumer.__DefaultMethods.andThen(this, i);
}
}
#endregion
}
}
