using IKVM.Attributes;
using java.util;

namespace com.draravan.jopt.member.unit.violation
{
	/// <summary>
	/// A violation found while assessing: category, attribute and sub attribute say what was
	/// violated, the code identifies the kind, and setValue adds the measured amount as text and
	/// as a raw number. Actors are the elements and routes involved.
	/// </summary>
	[System.Serializable]
	[Implements(new string[] { "com.draravan.jopt.member.unit.violation.IViolation" })]
	public class Violation : java.lang.Object, IViolation
	{
		private const long serialVersionUID = 1L;

		private readonly string category;

		private readonly string attribute;

		private readonly string subAttribute;

		private readonly int code;

		private string description;

		private string value;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/unit/IOptimizationElement;>;")]
		private List actors;

		[Signature("Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;")]
		private List actorRoutes;

		public Violation(string category, string attribute, string subAttribute, int code)
		{
			this.category = category;
			this.attribute = attribute;
			this.subAttribute = subAttribute;
			this.code = code;
			description = "";
			value = "";
			actors = new ArrayList();
			actorRoutes = new ArrayList();
		}

		public virtual string getCategory() => category;

		public virtual string getAttribute() => attribute;

		public virtual string getSubAttribute() => subAttribute;

		public virtual int getCode() => code;

		// The first text describes the amount for people, the second is the raw number.
		public virtual void setValue(string str1, string str2)
		{
			description = str1 == null ? "" : str1;
			value = str2 == null ? "" : str2;
		}

		public virtual string getViolationValue() => value;

		[System.Obsolete]
		public virtual string getValue() => value;

		public virtual string getViolationDescription() => description;

		public virtual List getViolationActors() => actors;

		public virtual void setViolationActors(List l)
		{
			actors = l == null ? new ArrayList() : l;
		}

		public virtual List getViolationActorRoutes() => actorRoutes;

		public virtual void setViolationActorRoutes(List l)
		{
			actorRoutes = l == null ? new ArrayList() : l;
		}

		// The copy keeps kind, value and description, and gets its own actor lists.
		public virtual IViolation copy()
		{
			Violation copy = new Violation(category, attribute, subAttribute, code);
			copy.description = description;
			copy.value = value;
			copy.actors = new ArrayList(actors);
			copy.actorRoutes = new ArrayList(actorRoutes);
			return copy;
		}

		public override string toString()
		{
			return "Violation [" + code + "] " + category + " / " + attribute + " / " + subAttribute + (description.Length == 0 ? "" : ":" + description);
		}
	}
}
