using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.condition.resource
{
    /// <summary>
    /// Constraint holding resources along with their priorities.
    /// </summary>
    public interface IConstraintResource : IPlanningCondition, IConstraint, java.io.Serializable.__Interface
    {
        /// <summary>
        /// Adds a resource declaration including its priority to this constraint.
        /// </summary>
        /// <param name="str">Resource ID as String.</param>
        /// <param name="i">Priority.</param>
        /// <returns>Indication as Boolean whether the resource has been added.</returns>
        bool addResource(string str, int i);
        /// <summary>
        /// Adds a list of resource IDs and their priorities to this constraint.
        /// </summary>
        /// <param name="l1">List of all the resources IDs.</param>
        /// <param name="l2">List of their priorities.</param>
        /// <returns>Indication as Boolean whether the resources have been added.</returns>
        [Signature("(Ljava/util/List<Ljava/lang/String;>;Ljava/util/List<Ljava/lang/Integer;>;)Z")]
        bool addResources(java.util.List l1, java.util.List l2);
        /// <summary>
        /// Removes the resource specified by its ID.
        /// </summary>
        /// <param name="str">ID of resource to be removed as String.</param>
        void removeResource(string str);
        /// <summary>
        /// Returns the list of all resource IDs.
        /// </summary>
        /// <returns>List of resource IDs as List&lt;String&gt;.</returns>
        [Signature("()Ljava/util/List<Ljava/lang/String;>;")]
        java.util.List getResourceIds();
        /// <summary>
        /// Gets the priority of the resource related to the given resource ID.
        /// </summary>
        /// <param name="str">ID of the resource for the priority to be returned.</param>
        /// <returns>Priority as int.</returns>
        int getPriority(string str);
        /// <summary>
        /// Gets the maximum priority of the resources.
        /// </summary>
        /// <returns>Max. priority as int.</returns>
        int getMaxPriority();
        /// <summary>
        /// Gets the map containing all IDs along with their resource priorities.
        /// </summary>
        /// <returns>Resource priority map as Map&lt;String,Integer&gt;.</returns>
        [Signature("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/Integer;>;")]
        java.util.Map getResPriorityMap();
    }
}
