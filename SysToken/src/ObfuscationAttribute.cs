/*
 * Declares an attribute that can be applied any number of times, without inheritance, to
 * assemblies, types, members, parameters and delegates, carrying four settings that code reading
 * it through reflection can query.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate, AllowMultiple = true, Inherited = false)]
public sealed class ObfuscationAttribute : Attribute
{
    private bool m_applyToMembers;
    private bool m_exclude;
    private string m_feature;
    private bool m_strip;

    public bool ApplyToMembers
    {
        get { return m_applyToMembers; }
        set { m_applyToMembers = value; }
    }
    public bool Exclude
    {
        get { return m_exclude; }
        set { m_exclude = value; }
    }
    public string Feature
    {
        get { return m_feature; }
        set { m_feature = value; }
    }
    public bool StripAfterObfuscation
    {
        get { return m_strip; }
        set { m_strip = value; }
    }

    /// <summary>
    /// Turns every setting on by default (members included, excluded, feature "all", stripped), so
    /// an attribute written without named arguments keeps all four.
    /// </summary>
    public ObfuscationAttribute()
    {
        m_applyToMembers = true;
        m_exclude = true;
        m_feature = "all";
        m_strip = true;
    }
}
