/// <summary>
/// Kinds of XML token, numbered from zero so that None is the default.
/// </summary>
public enum XmlTokenType
{
    None = 0,
    SpecialChar = 1,
    Escape = 2,
    Comment = 3,
    Element = 4,
    Attribute = 5,
    Value = 6
}
