/*
 * A fixed-title constraint that is always hard. Direct assessment and satisfaction checks throw,
 * so the object supplies only its title, its hard status and its serialization identity.
 */
using com.draravan.jopt.member.unit.condition;

namespace com.draravan.jopt.member.unit.condition.pillar
{
	[System.Serializable]
	public class PillarLateConstraint : java.lang.Object, IConstraint, java.io.Serializable.__Interface{
		
		/// <summary>
		/// getTitle returns this constant.
		/// </summary>
		public const string MY_TITLE = "PILLAR_LATE";
		private const long serialVersionUID = 7302487638572365806L;

		public PillarLateConstraint(){ }
		
		public virtual com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
				com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.assessment.costadjustment.CostAdjuster ca, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
				com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool preventComplexUnitConnectedRecursion) {
			
			// Always throws IllegalStateException.
			throw new java.lang.IllegalStateException("This constraint can not be assessed directly.");

		}

		public virtual void setIsHard(bool isHard) {
			
			// Setting hard to true is accepted and changes nothing; setting it to false throws.
			if(isHard==false){
				throw new java.lang.IllegalStateException("This constraint needs to be hard.");
			}
			
		}

		/// <summary>
		/// Always true, matching the rule in setIsHard.
		/// </summary>
		public virtual bool isHard() {
			return true;
		}

		public virtual bool isSatisfied(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler) {

			// Always throws, like assessConstraint.
			throw new java.lang.IllegalStateException("This constraint can not be assessed directly.");
			
		}

		public virtual string getTitle() {
			return MY_TITLE;
		}

		/// <summary>
		/// Always true.
		/// </summary>
		public virtual bool hasMembers() {
			return true;
		}
	}
}
