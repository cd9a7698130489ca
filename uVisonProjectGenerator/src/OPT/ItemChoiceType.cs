namespace uVisonProjectGenerator.OPT
{
    /// <summary>
    /// Names the element that ProjectOptTargetTargetOption.Item is written as (its XmlChoiceIdentifier).
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        CLK51,
        MCS166,
        CLK251,
        CLKADS,
        CLKARM,
    }
}
