/*
 * Maps version strings to VersionEnum members through each member's EnumDescriptionUtily value,
 * either one string at a time or as a full lookup table. Comparisons trim both sides but are
 * case-sensitive, and an unmatched string gives UnKnow.
 */
using System;
using System.Collections.Generic;

namespace UpdateOperatedHelper
{
    public class EnumUtily
    {
        public static VersionEnum GetVersionEnum(string verValue)
        {
            foreach (VersionEnum operationType in Enum.GetValues(typeof(VersionEnum)))
            {
                if (EnumDescriptionUtily.GetEnumValue(operationType).Trim() == verValue.Trim())
                {
                    return operationType;
                }
            }

            return VersionEnum.UnKnow;
        }

        public static Dictionary<string, VersionEnum> GetAllVerList()
        {
            Dictionary<string, VersionEnum> dic = new Dictionary<string, VersionEnum>();

            foreach (VersionEnum operationType in Enum.GetValues(typeof(VersionEnum)))
            {
                // Add throws ArgumentException if two members share a value.
                dic.Add(EnumDescriptionUtily.GetEnumValue(operationType).Trim(), operationType);
            }

            // The UnKnow entry is dropped so the table holds only real versions. With UnKnow as
            // the only member, the table comes back empty.
            string str = EnumDescriptionUtily.GetEnumValue(VersionEnum.UnKnow).Trim();
            if (dic.ContainsKey(str))
            {
                dic.Remove(str);
            }

            return dic;
        }
    }
}
