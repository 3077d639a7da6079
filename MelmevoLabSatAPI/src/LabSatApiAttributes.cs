using Melmevo.LabSatAPI;
using System;

/// <summary>
/// The LabSatParamClassAttributes denote a LabSat Parameter Class and what it's parent is.
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public class LabSatParamClassAttribute : Attribute
{
    /// <summary>
    /// Gets or sets the parent sub section.
    /// </summary>
    /// <value>
    /// The parent sub section.
    /// </value>
    public string ParentSubSection { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="LabSatParamClassAttribute"/> class.
    /// </summary>
    public LabSatParamClassAttribute()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LabSatParamClassAttribute"/> class.
    /// </summary>
    /// <param name="parentSubSection">The parent sub section.</param>
    public LabSatParamClassAttribute(string parentSubSection)
    {
        // Stores the parent sub section this parameter class belongs to; the parameterless
        // constructor leaves it null.
        ParentSubSection = parentSubSection;
    }
}

/// <summary>
/// The LabSatTelnetCommand denote a LabSat Parameter Variable
/// </summary>
[AttributeUsage(AttributeTargets.All)]
public class LabSatTelnetCommand : Attribute
{
    /// <summary>
    /// Gets or sets the name of the sub section.
    /// </summary>
    /// <value>
    /// The name of the sub section.
    /// </value>
    public string SubSectionName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [no parameter value].
    /// </summary>
    /// <value>
    /// <c>true</c> if [no parameter value]; otherwise, <c>false</c>.
    /// </value>
    public bool NoParamValue { get; set; }

    /// <summary>
    /// Gets or sets the parent parameter.
    /// </summary>
    /// <value>
    /// The parent parameter.
    /// </value>
    public string ParentParam { get; set; }

    /// <summary>
    /// Gets or sets the response wait time.
    /// </summary>
    /// <value>
    /// The response wait time.
    /// </value>
    public int ResponseWaitTime { get; set; } = 200;

    /// <summary>
    /// Initializes a new instance of the <see cref="LabSatTelnetCommand"/> class.
    /// </summary>
    /// <param name="subSectionName">Name of the sub section.</param>
    public LabSatTelnetCommand(string subSectionName)
    {
        // Only the sub section name is set, so NoParamValue stays false, ParentParam stays null
        // and ResponseWaitTime keeps its initial 200.
        SubSectionName = subSectionName;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LabSatTelnetCommand"/> class.
    /// </summary>
    /// <param name="subSectionName">Name of the sub section.</param>
    /// <param name="noParamValue">if set to <c>true</c> [no parameter value].</param>
    public LabSatTelnetCommand(string subSectionName, bool noParamValue)
    {
        // Same as the one-argument form but NoParamValue can also be set; ParentParam stays null
        // and the wait stays 200.
        SubSectionName = subSectionName;
        NoParamValue = noParamValue;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="LabSatTelnetCommand" /> class.
    /// </summary>
    /// <param name="subSectionName">Name of the sub section.</param>
    /// <param name="noParamValue">if set to <c>true</c> [no parameter value].</param>
    /// <param name="parentParam">The parent parameter.</param>
    /// <param name="responseWaitTime">The response wait time.</param>
    public LabSatTelnetCommand(string subSectionName, bool noParamValue, string parentParam, int responseWaitTime = 200)
    {
        // Sets all four values. The responseWaitTime default of 200 matches the property
        // initializer, so leaving it out gives the same wait as the shorter constructors.
        SubSectionName = subSectionName;
        NoParamValue = noParamValue;
        ParentParam = parentParam;
        ResponseWaitTime = responseWaitTime;
    }
}
