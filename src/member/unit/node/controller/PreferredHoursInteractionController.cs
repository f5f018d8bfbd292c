#pragma warning disable 109
namespace com.draravan.jopt.member.unit.node.controller
{
    /// <summary>
    /// Tells how far a chosen duty hours index is from the element's preferred duty hours. init
    /// reads the indices of the duty hours flagged as preferred; without any, every index counts
    /// as preferred (delta 0).
    /// </summary>
    [global::System.Serializable]
    [global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.member.unit.node.controller.IPreferredHoursInteractionController" })]
    public class PreferredHoursInteractionController : global::java.lang.Object, IPreferredHoursInteractionController
    {
        private const long serialVersionUID = 1L;

        private int[] preferredIndices;

        public PreferredHoursInteractionController()
        {
            preferredIndices = new int[0];
        }

        public virtual void init(global::com.draravan.jopt.member.unit.IOptimizationElement ioe)
        {
            global::java.util.List hours = ioe.getDutyHours();
            global::java.util.ArrayList found = new global::java.util.ArrayList();
            for (int i = 0; hours != null && i < hours.size(); i++)
            {
                if (((global::com.draravan.jopt.member.unit.hours.IDutyHours)hours.get(i)).isPrefferedHour())
                {
                    found.add(global::java.lang.Integer.valueOf(i));
                }
            }
            int[] indices = new int[found.size()];
            for (int i = 0; i < indices.Length; i++)
            {
                indices[i] = ((global::java.lang.Integer)found.get(i)).intValue();
            }
            preferredIndices = indices;
        }

        public virtual bool hasPreferredDay() => preferredIndices.Length > 0;

        // The distance in indices to the nearest preferred duty hours, e.g. 2 for index 5 when 3
        // is preferred.
        public virtual int getDeltaPreferreIndex(int @int)
        {
            int delta = 0;
            for (int i = 0; i < preferredIndices.Length; i++)
            {
                int d = global::System.Math.Abs(@int - preferredIndices[i]);
                delta = i == 0 || d < delta ? d : delta;
            }
            return delta;
        }
    }
}
