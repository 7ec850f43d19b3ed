/*
 * Keeps one stored rounding rule per ReportDataDealType and applies those rules to attendance
 * statistic durations. On first use the rules are loaded from the data layer and brought into line
 * with the enum, and the display-decimals setting is read from app settings.
 * GetStatisticItemConvertValue and GetStatisticItemRoundValue map a statistic item to a rule, and
 * GetReportDateDealValue snaps the duration in seconds to the rule's interval. GetValue converts
 * the result to the requested unit. Static fields initialise in textual order, so crm exists
 * before the rule list builds descriptions, and the decimals settings load last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BelviFen.Global.Core;
using BelviFen.Entities.Report;
using BelviFen.BLL.Report;
using BelviFen.Entities.Attendance;
using BelviFen.Global.Core.ReportExtend;
using BelviFen.Language;
using BelviFen.Global.Utilities;

namespace UI.Reports
{
    /// <summary>
    /// 报表数据处理辅助类
    /// </summary>
    public class ReportDataDealHelpers
    {
        /// <summary>
        /// Shared resource lookup that turns each rule's description key into display text; it is
        /// used both when default rules are created and by LoadText.
        /// </summary>
        public static ResourcesManagement crm = new ResourcesManagement();
        /// <summary>
        /// 初始化报表数据处理策略
        /// </summary>
        public static Dictionary<ReportDataDealType, ReportDataDealEntity> ReportDateDealTypeList = GetReportDateDealTypeList();

        /// <summary>
        /// Called from the static field initialiser. It removes duplicate rows, creates and
        /// persists a default rule for each enum value that has no row, and deletes rows whose type
        /// is no longer an enum value.
        /// </summary>
        private static Dictionary<ReportDataDealType, ReportDataDealEntity> GetReportDateDealTypeList()
        {
            // While the initialiser is still running the field is null, so this guard only returns
            // early if the list was already filled.
            if (ReportDateDealTypeList != null && ReportDateDealTypeList.Count > 0)
                return ReportDateDealTypeList;

            ReportDateDealTypeList = new Dictionary<ReportDataDealType, ReportDataDealEntity>();
            ReportDataDealEntityBLL ReportDataDealEntityBLL = new ReportDataDealEntityBLL();
            List<ReportDataDealEntity> DealList = ReportDataDealEntityBLL.GetAll();
            List<ReportDataDealEntity> delList = new List<ReportDataDealEntity>();
            Dictionary<ReportDataDealType, ReportDataDealEntity> dbDict = new Dictionary<ReportDataDealType, ReportDataDealEntity>();
            // The first row seen for a type is kept, and every later row with the same type is
            // queued for deletion.
            DealList.ForEach(item =>
            {
                if (dbDict.ContainsKey(item.ReportDataType))
                    delList.Add(item);
                else
                    dbDict.Add(item.ReportDataType, item);
            });
            DealList.Clear();
            DealList = null;
            if (delList.Count > 0)
            {
                ReportDataDealEntityBLL.BatchDelete(delList);
                delList.Clear();
            }
            delList = null;
            ReportDataDealEntity entity = null;
            // After this loop the dictionary holds exactly one entry per enum value. Each value is
            // removed from dbDict as it is handled, so only orphan rows remain afterwards.
            foreach (ReportDataDealType type in Enum.GetValues(typeof(ReportDataDealType)))
            {
                entity = null;
                if (!dbDict.ContainsKey(type))
                {
                    // The new default rule has no rounding and a zero interval, so its values pass
                    // through unchanged until someone edits it.
                    entity = GetReportDateDealEntity(type);
                    ReportDataDealEntityBLL.CreateEntity(entity);
                }
                else
                   entity = dbDict[type];
                ReportDateDealTypeList.Add(type, entity);
                dbDict.Remove(type);
            }
            if (dbDict != null && dbDict.Count > 0)
            {
                // Rows whose stored type matches no current enum value are deleted in a single
                // batch.
                ReportDataDealEntityBLL.BatchDelete(dbDict.ValuesToList<ReportDataDealType, ReportDataDealEntity>());
            }
            ReportDataDealEntityBLL = null;
            return ReportDateDealTypeList;
        }

        /// <summary>
        /// Builds an unsaved default rule: named after the enum value, with a localised
        /// description, no rounding, a unit of minutes and a MinValue of 0.
        /// </summary>
        private static ReportDataDealEntity GetReportDateDealEntity(ReportDataDealType type)
        {
            ReportDataDealEntity entity= new ReportDataDealEntity
            {
                Name = type.ToString(),
                ReportDataType = type,
                Description = crm.GetString( type.GetEnDesc() ?? type.GetDefaultDesc(), ""),
                NumberRoundingType = NumberRoundingType.None,
                TimeUnitType = TimeUnitType.Minutes,
                MinValue = 0
            };
            return entity;
        }
        /// <summary>
        /// Re-resolves every cached rule's description through crm, falling back from the English
        /// key to the default one. It changes only the in-memory entities and saves nothing.
        /// </summary>
        public static void LoadText()
        {
            foreach (ReportDataDealEntity obj in ReportDateDealTypeList.Values)
            {
                obj.Description = crm.GetString(obj.ReportDataType.GetEnDesc() ?? obj.ReportDataType.GetDefaultDesc(), "");
            }
        }
        private static ReportDataDisplayDecimals GetReportDataDisplayDecimals()
        {
            // As with the rule list, the field is still null during its own initialiser, so the
            // defaults below are always built on first load.
            if (ReportDataDisplayDecimals != null)
                return ReportDataDisplayDecimals;

            ReportDataDisplayDecimals = new ReportDataDisplayDecimals
            {
                DisplayDecimals = false,
                FractionalDigits = 0,
                TimeSpanFormat = 0,
                EnabledInLocalizedReports = false
            };
            // The setting is four colon-separated fields in this order: DisplayDecimals,
            // FractionalDigits, TimeSpanFormat, EnabledInLocalizedReports. For example,
            // "True:2:0:False".
            string configValue = AppSettingHelper.GetAppSetElement("RS_ReportDataDisplayDecimalsSettings");
            if (string.IsNullOrWhiteSpace(configValue))
                return ReportDataDisplayDecimals;
            string[] configs = configValue.Split(new char[] { ':' });
            bool bTemp;
            int iTemp;
            // If there are fewer than four parts, all the defaults stay. Each part that fails to
            // parse leaves only its own default in place.
            if (configs.Length >= 4)
            {
                bTemp = false;
                if (bool.TryParse(configs[0], out bTemp))
                    ReportDataDisplayDecimals.DisplayDecimals = bTemp;
                iTemp = 0;
                if (int.TryParse(configs[1], out iTemp))
                    ReportDataDisplayDecimals.FractionalDigits = iTemp;
                if (int.TryParse(configs[2], out iTemp))
                    ReportDataDisplayDecimals.TimeSpanFormat = iTemp;
                if (bool.TryParse(configs[3], out bTemp))
                    ReportDataDisplayDecimals.EnabledInLocalizedReports = bTemp;
            }
            return ReportDataDisplayDecimals;
        }

        /// <summary>
        /// This is declared after the rule list, so it initialises after the rules have been loaded
        /// and reconciled.
        /// </summary>
        public static ReportDataDisplayDecimals ReportDataDisplayDecimals = GetReportDataDisplayDecimals();

        public static bool SaveReportDataDisplayDecimals()
        {
            if (ReportDataDisplayDecimals == null)
                return false;
            // bool values format as "True" or "False", which bool.TryParse accepts, so a saved
            // value reloads as the same four fields.
            string configValue = string.Format("{0}:{1}:{2}:{3}",
                ReportDataDisplayDecimals.DisplayDecimals,
                ReportDataDisplayDecimals.FractionalDigits,
                ReportDataDisplayDecimals.TimeSpanFormat,
                ReportDataDisplayDecimals.EnabledInLocalizedReports);
            AppSettingHelper.SetConfigurations("RS_ReportDataDisplayDecimalsSettings", configValue);
            return true;
        }
        /// <summary>
        /// 获取统计项目-动态计算后的值
        /// </summary>
        public static double GetStatisticItemRoundValue(StatisticItemEnum item, TimeSpan value, TimeUnitType? unit)
        {
            // Any statistic item not listed below uses the normal overtime rule.
            ReportDataDealType dealType = ReportDataDealType.OverTimeNormalStatistic;
            StatisticItemEnum itemType = item;
            switch (itemType)
            {
                case StatisticItemEnum._AbsentTime_StatisticValue:
                    dealType = ReportDataDealType.OverTimeAbsentStatistic;
                    break;
                case StatisticItemEnum._OverTimeNormSec_StatisticValue:
                case StatisticItemEnum._OverTimeNormSun_StatisticValue:
                case StatisticItemEnum._OverTimeNormHoliday_StatisticValue:
                case StatisticItemEnum._OverTimeNormSat_StatisticValue:
                case StatisticItemEnum._OverTimePN_StatisticValue:
                case StatisticItemEnum._PN_AllAbsentTime_StatisticValue:
                case StatisticItemEnum._PN_AllLateTime_StatisticValue:
                case StatisticItemEnum._PN_AllNoOverTime_StatisticValue:
                case StatisticItemEnum._PN_ComeNoSignTime_StatisticValue:
                case StatisticItemEnum._PN_GoNoSignTime_StatisticValue:
                case StatisticItemEnum._PN_HalfEarlyTime_StatisticValue:
                case StatisticItemEnum._PN_LateTime_StatisticValue:
                case StatisticItemEnum._PN_WorkDayDuration_StatisticValue:
                    dealType = ReportDataDealType.OverTimePNStatistic;
                    break;
                case StatisticItemEnum._StgWorkTime_StatisticValue:
                    dealType = ReportDataDealType.NormalTimeStatistic;
                    break;
                case StatisticItemEnum._OverTime_StatisticValue:
                    dealType = ReportDataDealType.FullOverTimeStatistic;
                    break;
                case StatisticItemEnum._EarlyTime_StatisticValue:
                    dealType = ReportDataDealType.EarlyTimeStatistic;
                    break;
                case StatisticItemEnum._LateTime_StatisticValue:
                    dealType = ReportDataDealType.LateTimeStatistic;
                    break;
                case StatisticItemEnum._AppearTime_StatisticValue:
                    dealType = ReportDataDealType.AppearTimeStatistic;
                    break;
                case StatisticItemEnum._WorkDayDuration_StatisticValue:
                    dealType = ReportDataDealType.WorkDayDurationStatistic;
                    break;
                case StatisticItemEnum._OverTimeNorm_StatisticValue:
                case StatisticItemEnum._OverTimeNormOnTime_StatisticValue:
                case StatisticItemEnum._WorkDuration_StatisticValue:
                default:
                    dealType = ReportDataDealType.OverTimeNormalStatistic;
                    break;
            }
            // Rounding happens in seconds. The result is returned in the given unit, or in the
            // rule's own unit when unit is null.
            return GetReportDateDealValue(dealType, value, unit);
        }

        /// <summary>
        /// Looks up the rule for the type. If it is missing, an unsaved default is used, which
        /// returns the seconds unchanged, converted to minutes.
        /// </summary>
        private static double GetReportDateDealValue(ReportDataDealType type, TimeSpan timeValue, TimeUnitType? timeUnit)
        {
            ReportDataDealEntity entity = ReportDateDealTypeList.ContainsKey(type) ? ReportDateDealTypeList[type] : GetReportDateDealEntity(type);
            // MinValue is stored in the rule's unit, and dividing by one second in that unit gives
            // seconds. For example, 15 minutes / (1/60) = 900 seconds.
            double newTotalSeconds = 0, totoalSeconds = timeValue.TotalSeconds, totalIntervalSeconds = entity.MinValue / GetValue(entity.TimeUnitType, TimeSpan.FromSeconds(1));
            NumberRoundingType numberRoundingType = entity.NumberRoundingType;
            // A zero interval (the rule's MinValue, in its unit) and the no-rounding setting both
            // pass the seconds through unchanged.
            if (numberRoundingType == NumberRoundingType.None || totalIntervalSeconds == 0)
            {
                newTotalSeconds = totoalSeconds;
            }
            else if (totoalSeconds < 0 | totalIntervalSeconds < 0)
            {
                // A negative duration is clamped to 0. A non-negative duration with a negative
                // interval is left unchanged.
                newTotalSeconds = totoalSeconds < 0 ? 0 : totoalSeconds;
            }
            else
            {
                // Trace with a 900-second interval and 1000 seconds: num1 = 1.111, num2 = 1, and
                // the fraction is 0.111.
                double num1 = (totoalSeconds / totalIntervalSeconds);
                long num2 = (long)num1;
                double numFractional = num1 - num2;
                if (numFractional == 0)
                    newTotalSeconds = totoalSeconds;
                else
                {
                    // In that trace the upper bound is 1800 and the lower bound is 900. RoundDown
                    // gives 900 and RoundUpward gives 1800. Any other rounding type picks the
                    // upper bound only when the fraction is at least 0.5, so it gives 900 here.
                    var num3 = (num2 + 1) * totalIntervalSeconds;
                    var num4 = num2 * totalIntervalSeconds;
                    if (numberRoundingType == NumberRoundingType.RoundDown)
                        newTotalSeconds = num4;
                    else
                        newTotalSeconds = numberRoundingType == NumberRoundingType.RoundUpward || numFractional >= 0.5 ? num3 : num4;
                }
            }
            // A null timeUnit means the caller wants the value in the rule's configured unit.
            return GetValue(!timeUnit.HasValue ? entity.TimeUnitType : timeUnit.Value, TimeSpan.FromSeconds(newTotalSeconds));
        }

        private static double GetValue(TimeUnitType unit, TimeSpan value)
        {
            TimeUnitType timeUnitType = unit;
            switch (timeUnitType)
            {
                case TimeUnitType.Seconds:
                    return value.TotalSeconds;
                // Minutes and any unlisted unit fall through to total minutes. The position of the
                // default label does not change which case matches.
                default:
                    return value.TotalMinutes;
                case TimeUnitType.Hours:
                    return value.TotalHours;
                case TimeUnitType.Days:
                    return value.TotalDays;
            }
        }
        /// <summary>
        /// 获取统计项目-动态计算后的值
        /// </summary>
        public static double GetStatisticItemConvertValue(StatisticItemEnum itemType, Dictionary<StatisticItemEnum, double> staItemDict)
        {
            // A missing item yields 0 rather than an exception.
            if (!staItemDict.ContainsKey(itemType))
                return 0;
            // Dictionary values are treated as minutes. For example, 75 becomes 4500 seconds
            // before rounding, and the result comes back in the rule's unit.
            return GetStatisticItemRoundValue(itemType, TimeSpan.FromMinutes(staItemDict[itemType]), null);
        }
        /// <summary>
        /// 指示是否保留小数
        /// </summary>
        /// <param name="value"></param>
        public static void GetDataDecimals(ref double value)
        {
            // When decimals are not enabled, or the settings are missing, the value is rounded to
            // two places by formatting and parsing it in the current culture. For example, 3.14159
            // becomes "3.14" and then 3.14.
            if (ReportDataDisplayDecimals == null || !ReportDataDisplayDecimals.DisplayDecimals)
            {
                double.TryParse(value.ToString("F2"), out value);
                return;
            }
            // If the formatted text fails to parse, TryParse sets value to 0.
            double.TryParse(value.ToString(ReportDataDisplayDecimals.DecimalFormat), out value);
        }
    }
}
