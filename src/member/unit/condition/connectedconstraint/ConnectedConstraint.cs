/*
 * Combines two sub-constraints into one constraint joined by AND or OR. The constructor checks
 * both parts and fixes the connection type; assessConstraint, isSatisfied, isHard and getTitle
 * then all delegate to the two parts and merge what they return. assessConstraint merges the
 * parts' restriction results through joinResults, while isSatisfied merges their booleans through
 * a connection function. That function is built in the constructor but is not serialized, so after
 * deserialization it is rebuilt on first use from the stored connection type.
 */
using System;
using com.draravan.jopt.member.unit.condition;

namespace com.draravan.jopt.member.unit.condition.connectedconstraint
{
	[Serializable]
	public partial class ConnectedConstraint : java.lang.Object, IConstraint, java.io.Serializable.__Interface{

		private const long serialVersionUID = 3265623287201718697L;

		private static readonly org.apache.logging.log4j.Logger debuglogger = org.apache.logging.log4j.LogManager.getLogger(ikvm.runtime.Util.getClassFromTypeHandle(typeof(ConnectedConstraint).TypeHandle));
		
		private IConstraint subConstraintOne;
		private IConstraint subConstraintTwo;
		private ConnectionType connectionType;
		
		[NonSerialized]
		private Func<bool,bool,bool> connectionFunction; //not serializable, therefore it is recreated from the connection type when it is needed.
		
		/// <summary>
		/// Gives the word used in getTitle between the two sub-titles, with spaces on both sides;
		/// any other value gives an empty string.
		/// </summary>
		private static string connectionType2String(ConnectionType ict){
			if(ict.Equals(ConnectionType.AND_CONNECTION_TYPE)){
				return " AND ";
			}
			if(ict.Equals(ConnectionType.OR_CONNECTION_TYPE)){
				return " OR ";
			}
			return "";
		}
		
		/// <summary>
		/// Any value other than OR, including AND, gets logical AND.
		/// </summary>
		private static Func<bool,bool,bool> createConnectionFunction(ConnectionType ict){
			if(ict.Equals(ConnectionType.AND_CONNECTION_TYPE)){
				return (a,b) => a & b;
			}
			else if(ict.Equals(ConnectionType.OR_CONNECTION_TYPE)){
				return (a,b) => a | b;
			}
			return (a,b) => (a & b);
		}
		
		/// <summary>
		/// Only isSatisfied calls this. It rebuilds the function whenever the field is null, which
		/// is the case after deserialization.
		/// </summary>
		private Func<bool,bool,bool> getConenctionFunction(){
			if(this.connectionFunction == null){
				this.connectionFunction = createConnectionFunction(this.connectionType);
			}
			return this.connectionFunction;
		}
		
		public virtual ConnectionType getConenctionType(){
			return this.connectionType;
		}
		public virtual IConstraint getConstraintOne(){
			return this.subConstraintOne;
		}
		public virtual IConstraint getConstraintTwo(){
			return this.subConstraintTwo;
		}
		
		
		/// <summary>
		/// Throws IllegalStateException if either part is null. OR also requires both parts to be
		/// hard, whereas AND accepts any mix of hard and soft parts.
		/// </summary>
		public ConnectedConstraint(IConstraint ic1, IConstraint ic2, ConnectionType ccct){
			
			if(ic1==null || ic2==null){
				throw new java.lang.IllegalStateException("Both constraints need to be non-null.");
			}
			if(ccct.Equals(ConnectionType.OR_CONNECTION_TYPE)){
				if(!ic1.isHard()||!ic2.isHard()){
					throw new java.lang.IllegalStateException("OR and XOR connections are only allowed if both constraints are hard.");
				}
			}
			
			this.subConstraintOne = ic1;
			this.subConstraintTwo = ic2;
			this.connectionType = ccct;
			// The function is built here as well, so a freshly built object needs no lazy rebuild.
			this.connectionFunction = createConnectionFunction(ccct);
			
		}

		public virtual com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult assessConstraint(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler,
		com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.assessment.costadjustment.CostAdjuster ca, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, 
		com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, bool preventComplexUnitConnectedRecursion) {
			
			// The caller's flag is passed on unchanged to both sub-assessments.
			bool PREVENT_UNIT_CONNECTED_RECURSION = preventComplexUnitConnectedRecursion ? true : false;
			
			// AND always assesses both parts and returns every violation and invalid node from
			// either one.
			if(this.getConenctionType().Equals(ConnectionType.AND_CONNECTION_TYPE)){
				com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult erra = this.getConstraintOne().assessConstraint(ie, iler, @in, ca, ieca, ipp, PREVENT_UNIT_CONNECTED_RECURSION);
				com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult errb = this.getConstraintTwo().assessConstraint(ie, iler, @in, ca, ieca, ipp, PREVENT_UNIT_CONNECTED_RECURSION);
				return joinResults(erra, errb);
			}
			
			
			// OR assesses the parts only when neither is satisfied. If at least one holds, control
			// falls through to the empty result below.
			if(this.getConenctionType().Equals(ConnectionType.OR_CONNECTION_TYPE)){
				
				bool isSatisfiedConA = this.getConstraintOne().isSatisfied(ieca,@in,iler);
				bool isSatisfiedConB = this.getConstraintTwo().isSatisfied(ieca,@in,iler);
				
				if(!isSatisfiedConA && !isSatisfiedConB){
					com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult erra = this.getConstraintOne().assessConstraint(ie, iler, @in, ca, ieca, ipp, PREVENT_UNIT_CONNECTED_RECURSION);
					com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult errb = this.getConstraintTwo().assessConstraint(ie, iler, @in, ca, ieca, ipp, PREVENT_UNIT_CONNECTED_RECURSION);
					return joinResults(erra, errb);
				}
				
			}
			
			// Reached by a satisfied OR. joinResults with two nulls returns a new result to which
			// nothing has been added.
			return joinResults(null, null);
		}

		/// <summary>
		/// One result holding the violations and invalid nodes of both; a null result adds nothing.
		/// </summary>
		private static com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult joinResults(com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult erra, com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult errb) {
			com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult joined = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			// The first part's entries are added before the second's. A null result from a
			// sub-assessment is skipped, not treated as an error.
			foreach(com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result in new[]{erra, errb}){
				if(result == null){
					continue;
				}
				joined.addViolations(result.getViolations());
				// Each invalid node is cast to INode and added one at a time.
				for(java.util.Iterator it = result.getInvalidNodes().iterator(); it.hasNext();){
					joined.addInvalidNode((com.draravan.jopt.member.unit.node.INode) it.next());
				}
			}
			return joined;
		}

		/// <summary>
		/// The flag is ignored and only logged. Hardness is derived from the parts in isHard.
		/// </summary>
		public virtual void setIsHard(bool isHard) {
			
			debuglogger.debug("Set is hard needs to be set on individual sub constraints.");
			
		}

		/// <summary>
		/// Hard if at least one part is hard. For example, hard AND soft counts as hard.
		/// </summary>
		public virtual bool isHard() {
			bool boolValue = this.getConstraintOne().isHard()||this.getConstraintTwo().isHard(); 
			if(boolValue){
				return true;
			}
			return false;
		}

		public virtual bool isSatisfied(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler) {
			
			//0:all soft; 1:first hard, second soft; 2:first soft, second hard; 3:all hard
			int caseOption = 0;
			
			// Builds a 0 to 3 code: plus 1 if the first part is hard, plus 2 if the second is.
			// Hard first with soft second gives 1.
			if(this.getConstraintOne().isHard()){
				caseOption = caseOption + 1;
			}
			if(this.getConstraintTwo().isHard()){
				caseOption = caseOption + 2;
			}
			
			// If exactly one part is hard, only that part decides and the soft part is never
			// checked, whatever the connection type.
			if(caseOption==1){
				return this.getConstraintOne().isSatisfied(ieca,@in,iler);
			}
			if(caseOption==2){
				return this.getConstraintTwo().isSatisfied(ieca,@in,iler);
			}	
			
			// Cases 0 and 3 judge both rules and combine them. With AND, first met and second not
			// met gives false; with OR it gives true.
			int isSatisfiedConA = this.getConstraintOne().isSatisfied(ieca,@in,iler) ? 1 : 0;
			int isSatisfiedConB = this.getConstraintTwo().isSatisfied(ieca,@in,iler) ? 1 : 0;
			
			return this.getConenctionFunction().Invoke(isSatisfiedConA>0, isSatisfiedConB>0);			
				
		}

		/// <summary>
		/// Titles "A" and "B" with AND give "(A AND B)". Nested connected constraints nest their
		/// parentheses in the same way.
		/// </summary>
		public virtual string getTitle() {
			return "(" + subConstraintOne.getTitle() + connectionType2String(connectionType) + subConstraintTwo.getTitle() + ")";
		}

		/// <summary>
		/// Always true.
		/// </summary>
		public virtual bool hasMembers() {
			return true;
		}
		
		public enum ConnectionType{
			AND_CONNECTION_TYPE,
			OR_CONNECTION_TYPE
		}
	}
}
