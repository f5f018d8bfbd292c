/*
 * Keeps an ordered list of items that carry ids. Adding an item whose id is already present asks
 * the subclass to merge the two instead of storing a duplicate. Every add, whether of one item or
 * of a list, goes through add(IPNDItem). That method finds any stored item with the same id by a
 * linear scan, then either appends the new item or puts the merge result in the stored item's
 * slot, and in both cases calls the subclass hook postAdd. Subclasses supply mergeItem and
 * postAdd, while remove and replace edit the list directly and call neither.
 */
namespace com.draravan.jopt.member.unit.pnd.depot
{
	[global::IKVM.Attributes.SignatureAttribute("<T::Lcom/draravan/jopt/member/unit/pnd/IPNDItem;>Ljava/lang/Object;")]
	[global::IKVM.Attributes.SourceFileAttribute("AbstractPNDSource.java")]
	public abstract class ItemDepot : global::java.lang.Object
	{
		private global::System.String depotId;
		/// <summary>
		/// Insertion order is kept, and both add and the id lookup walk this list from the front.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("Ljava/util/List<TT;>;")]
		private global::java.util.List items;

		/// <summary>
		/// add calls this with the incoming item first and the stored item with the same id second.
		/// A present result takes the stored item's slot; an empty result makes add reject the
		/// incoming item.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(TT;TT;)Ljava/util/Optional<TT;>;")]
		public abstract global::java.util.Optional mergeItem(global::com.draravan.jopt.member.unit.pnd.IPNDItem obj, global::com.draravan.jopt.member.unit.pnd.IPNDItem obj2);

		/// <summary>
		/// Runs after an item is appended or merged in, and is not called after a declined merge,
		/// remove or replace.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("(TT;)V")]
		public abstract void postAdd(global::com.draravan.jopt.member.unit.pnd.IPNDItem obj);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(TT;)Z")]
		public virtual bool add(global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndi)
		{
			if (ipndi == null)
			{
				return false;
			}

			// Example: with A (id "x") stored, adding B (id "x") finds A, so B is offered to
			// mergeItem(B, A) instead of being appended.
			var ipndItem = this.getItem(ipndi.getId());
			if (ipndItem == null)
			{
				this.getItems()
				    .add(ipndi);
				this.postAdd(ipndi);
				return true;
			}

			var optional = this.mergeItem(ipndi, ipndItem);
			if (optional.isPresent())
			{
				var obj = (global::com.draravan.jopt.member.unit.pnd.IPNDItem) optional.get();
				// The merged item takes the existing item's place in the list, and
				// postAdd receives the incoming item, not the merged one.
				this.getItems()
				    .set(this.getItems().indexOf(ipndItem), obj);
				this.postAdd(ipndi);
				return true;
			}

			// The merge was declined, so the list is unchanged and no hook has run.
			return false;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)TT;")]
		private global::com.draravan.jopt.member.unit.pnd.IPNDItem getItem(global::System.String s)
		{
			// Scans the items in order and returns the first one whose id equals s, or null if
			// none does, so each add costs a full scan when the id is new.
			var optional = this.items.stream()
			                   .filter(new MatchIdPredicate(s))
			                   .findFirst();
			if (optional.isPresent())
			{
				return (global::com.draravan.jopt.member.unit.pnd.IPNDItem) optional.get();
			}

			return null;
		}

		/// <summary>
		/// Returns the live list, not a copy, so changes made through it bypass mergeItem and
		/// postAdd.
		/// </summary>
		[global::IKVM.Attributes.SignatureAttribute("()Ljava/util/List<TT;>;")]
		public virtual global::java.util.List getItems()
		{
			return this.items;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
		private static bool hasId(global::System.String s, global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndi)
		{
			// C# string == compares contents, so ids match by value, and two null ids also match.
			return ipndi.getId() == s;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ItemDepot(global::System.String depotId)
		{
			// Starts empty, and items then arrive through add, setItems or the list returned by
			// getItems.
			this.items = new global::java.util.ArrayList();
			this.depotId = depotId;
		}

		[global::com.fasterxml.jackson.annotation.JsonPropertyAttribute("depotId")]
		public virtual global::System.String getDepotId()
		{
			return this.depotId;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<TT;>;)V")]
		public virtual void setItems(global::java.util.List items)
		{
			// Sends each element through add(IPNDItem) without clearing the current list. Elements
			// with an id already held are merged, null elements are skipped, and the per-item
			// results are dropped.
			items.forEach(new AddItemConsumer(this));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/util/List<TT;>;)V")]
		public virtual void add(global::java.util.List items)
		{
			// Follows the same per-item path as setItems.
			items.forEach(new AddItemConsumer(this));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(TT;)Z")]
		public virtual bool remove(global::com.draravan.jopt.member.unit.pnd.IPNDItem ipndi)
		{
			if (ipndi == null)
			{
				return false;
			}

			// List.remove(Object) drops the first element equal to ipndi and reports whether one
			// was found; the id is not consulted.
			var num = this.getItems()
			              .remove((object) ipndi)
				? 1
				: 0;
			return num != 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(TT;TT;)Z")]
		public virtual bool replace(global::com.draravan.jopt.member.unit.pnd.IPNDItem target, global::com.draravan.jopt.member.unit.pnd.IPNDItem newItem)
		{
			if (target == null || newItem == null)
			{
				return false;
			}

			// The same reference leaves nothing to swap, so no change is reported.
			if (target == newItem)
			{
				return false;
			}

			var index = this.getItems()
			                .indexOf(target);
			var num = 0;
			if (index >= 0)
			{
				// Example: [a, t, b] becomes [a, n, t, b] after the insert and [a, n, b] once t is
				// removed, so newItem takes target's position. Ids are not compared here and no
				// hook runs.
				this.getItems()
				    .add(index, newItem);
				this.getItems()
				    .remove((object) target);
				num = 1;
			}

			return 0 != num;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.SignatureAttribute("(Ljava/lang/String;)Ljava/util/Optional<TT;>;")]
		public virtual global::java.util.Optional get(global::System.String id)
		{
			// The Optional is empty when no item has that id.
			return global::java.util.Optional.ofNullable(this.getItem(id));
		}

		/// <summary>
		/// Stream filter that holds the id being looked for; test forwards to hasId.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class MatchIdPredicate : global::java.util.function.Predicate
		{
			private readonly global::System.String id;

			internal MatchIdPredicate(global::System.String obj0)
			{
				this.id = obj0;
			}

			public bool test(global::System.Object o)
			{
				return global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot.hasId(this.id, (global::com.draravan.jopt.member.unit.pnd.IPNDItem) o);
			}

			/// <summary>
			/// Predicate's composition methods, forwarded to the shared helper.
			/// </summary>
			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate and(global::java.util.function.Predicate predicate)
			{
				return global::java.util.function.Predicate.__Helper.and((global::java.util.function.Predicate) this, predicate);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate negate()
			{
				return global::java.util.function.Predicate.__Helper.negate((global::java.util.function.Predicate) this);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Predicate or(global::java.util.function.Predicate predicate)
			{
				return global::java.util.function.Predicate.__Helper.or((global::java.util.function.Predicate) this, predicate);
			}
		}

		/// <summary>
		/// Hands each list element to add(IPNDItem) on the captured depot, for setItems and
		/// add(List).
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		private sealed class AddItemConsumer : global::java.util.function.Consumer
		{
			private readonly global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot depot;

			internal AddItemConsumer(global::com.draravan.jopt.member.unit.pnd.depot.ItemDepot obj0)
			{
				depot = obj0;
			}

			public void accept(global::System.Object o)
			{
				depot.add((global::com.draravan.jopt.member.unit.pnd.IPNDItem) o);
			}

			[global::System.Runtime.CompilerServices.SpecialName]
			public global::java.util.function.Consumer andThen(global::java.util.function.Consumer consumer)
			{
				return global::java.util.function.Consumer.__Helper.andThen((global::java.util.function.Consumer) this, consumer);
			}
		}
	}
}
