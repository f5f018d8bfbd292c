/*
 * A hard constraint identified only by its fixed title. Its assessment and satisfaction methods
 * both throw, so the object contributes just its title, its hard status and its serialization
 * identity.
 */
using com.draravan.jopt.member.unit.condition;

namespace com.draravan.jopt.member.unit.condition.pillar
{
	[System.Serializable]
	public class PillarResourceAttachedConstraint : java.lang.Object, IConstraint, java.io.Serializable.__Interface{
	
		/// <summary>
		/// Returned by getTitle.
		/// </summary>
		public const string MY_TITLE = "PILLAR_HAS_NO_ATTACHED_RESOURCE";
		private const long serialVersionUID = -3745921274231391236L;

		public PillarResourceAttachedConstraint(){ }
		
		public virtual com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
				com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.assessment.costadjustment.CostAdjuster ca, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
				com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool preventComplexUnitConnectedRecursion) {
			
			// Always throws IllegalStateException.
			throw new java.lang.IllegalStateException("This constraint can not be assessed directly.");

		}

		public virtual void setIsHard(bool isHard) {
			
			// Only true is accepted, and it changes nothing; false throws.
			if(isHard==false){
				throw new java.lang.IllegalStateException("This constraint needs to be hard.");
			}
			
		}

		/// <summary>
		/// Always true, matching setIsHard.
		/// </summary>
		public virtual bool isHard() {
			return true;
		}

		public virtual bool isSatisfied(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler) {

			// Always throws, as assessConstraint does.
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
