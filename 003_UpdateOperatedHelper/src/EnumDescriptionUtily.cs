/*
 * Defines an attribute that attaches an index, a key and a value to any code element, plus a
 * static lookup that reads the value back for an enum member. The lookup takes the member name
 * from key.ToString(), finds the member of that name on the key's type by reflection, and returns
 * the attribute's EnumValue. For example, VersionEnum.UnKnow gives "0".
 */
using System;
using System.Linq;
using System.Reflection;

namespace UpdateOperatedHelper
{
    /// <summary>
    /// 枚举的描述属性。
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class EnumDescriptionUtily : System.Attribute
    {
        /// <summary>
        /// 枚举选项索引。
        /// </summary>
        private int _enumIndex;
        public int EnumIndex { get { return _enumIndex; } set { _enumIndex = value; } }
        /// <summary>
        /// 枚举选项键。
        /// </summary>
        private string _enumKey;
        public string EnumKey { get { return _enumKey; } set { _enumKey = value; } }
        /// <summary>
        /// 枚举选项的值。
        /// </summary>
        private string _enumValue;
        public string EnumValue { get { return _enumValue; } set { _enumValue = value; } }

        public static string GetEnumValue(object key)
        {
            if (key != null)
            {
                MemberInfo[] memberInfo = key.GetType().GetMember(key.ToString());
                if (memberInfo != null && memberInfo.Length > 0)
                {
                    EnumDescriptionUtily enumDescription = Attribute.GetCustomAttribute(memberInfo[0], typeof(EnumDescriptionUtily)) as EnumDescriptionUtily;
                    if (enumDescription != null)
                    {
                        return enumDescription.EnumValue;
                    }
                }
            }

            // Reached for a null key, a name with no matching member, or a member without this
            // attribute. Callers Trim the result, and an empty string lets that call succeed.
            return string.Empty;
        }
    }
}
