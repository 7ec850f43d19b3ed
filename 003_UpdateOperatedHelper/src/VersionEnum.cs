/*
 * Lists update versions, each tagged with its lookup value; only UnKnow exists.
 */
namespace UpdateOperatedHelper
{
    public enum VersionEnum
    {
        [EnumDescriptionUtily(EnumIndex = 0, EnumKey = "UnKnow", EnumValue = "0")]
        UnKnow
    }
}
