/*
 * Generates the body of the function that fills the pDate structure from the current local time,
 * as source text for the conversion target. Java targets get code based on GregorianCalendar, and
 * every other target gets code based on System.DateTime. Both variants store the day of week as 1
 * for Monday through 7 for Sunday. Text is produced only when the requested function is the one
 * this class implements; otherwise the result is an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.IECCodeConverter;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualElemRepository.VisuCodeConverter.External
{
    [TypeGuid("{F4F67414-928A-4922-98BE-1077CF406DFA}")]
    sealed class VisuFctInitializeSysTimeDate : IExternalImplementation
    {
        #region IExternalImplementation Members

    /// <summary>
    /// see IExternalImplementation.GetImplementation()
    /// </summary>
    public string GetImplementation(IConverterContext converterContext, string stFunctionBlockName, string stFunctionName)
    {
        // Stays empty unless the function name matches, so any other function gets an empty body.
        StringBuilder sbValue = new StringBuilder();

      IIdentifierGenerator identifierGenerator = converterContext.IdentifierGenerator;
      TargetLanguage target = converterContext.ConversionConfiguration.Target;
      
      // Both names go through the same normalization before comparing, so the test holds whatever
      // renaming the generator applies; the Equals that follows is ordinal and case-sensitive.
      stFunctionName = identifierGenerator.GetNormalizedIdentifier(stFunctionName, IdentifierType.Function);
      string expectedFunction = identifierGenerator.GetNormalizedIdentifier("VisuFctInitializeSysTimeDate", IdentifierType.Function);
            
      //called VisuFctInitializeSysTimeDate
      if ((stFunctionName != null) &&
          (stFunctionName.Equals(expectedFunction)))
      {
        // Only JAVA takes this branch; any other target value falls through to the .NET code.
        if (target == TargetLanguage.JAVA)
        {
            sbValue.AppendLine("\t\tjava.util.GregorianCalendar calendar = new java.util.GregorianCalendar();");

            sbValue.AppendLine("\t\tpDate.wyear = calendar.get(java.util.Calendar.YEAR);");
            // Calendar.MONTH counts from 0 for January, so adding 1 gives 1 to 12, matching the
            // other branch.
            sbValue.AppendLine("\t\tpDate.wmonth = calendar.get(java.util.Calendar.MONTH) + 1;");
            sbValue.AppendLine("\t\tpDate.wday = calendar.get(java.util.Calendar.DAY_OF_MONTH);");
            sbValue.AppendLine("\t\tpDate.whour = calendar.get(java.util.Calendar.HOUR_OF_DAY);");            
            sbValue.AppendLine("\t\tpDate.wminute = calendar.get(java.util.Calendar.MINUTE);");
            sbValue.AppendLine("\t\tpDate.wsecond = calendar.get(java.util.Calendar.SECOND);");
            sbValue.AppendLine("\t\tpDate.wmilliseconds = calendar.get(java.util.Calendar.MILLISECOND);");
            // DAY_OF_WEEK runs from 1 for Sunday to 7 for Saturday; subtracting 1 gives 0 to 6,
            // and the following test maps 0 to 7. Example: Sunday gives 1-1=0 and becomes 7, while
            // Wednesday gives 4-1=3 and stays 3.
            sbValue.AppendLine("\t\tint iDayOfWeek = calendar.get(java.util.Calendar.DAY_OF_WEEK) - 1;");
            sbValue.AppendLine("\t\tif (0 == iDayOfWeek) {");
            sbValue.AppendLine("\t\t\tpDate.wdayofweek = 7;");
            sbValue.AppendLine("\t\t} else {");
            sbValue.AppendLine("\t\t\tpDate.wdayofweek = iDayOfWeek;");
            sbValue.AppendLine("\t\t}");
            sbValue.AppendLine("\t\tpDate.wyday = calendar.get(java.util.Calendar.DAY_OF_YEAR);");
        }
        else
        {
            // DateTime.Now is local time, matching GregorianCalendar's default time zone in the
            // Java branch.
            sbValue.AppendLine("\t\tSystem.DateTime now = System.DateTime.Now;");

            sbValue.AppendLine("\t\tpDate.wyear = now.Year;");
            sbValue.AppendLine("\t\tpDate.wmonth = now.Month;");
            sbValue.AppendLine("\t\tpDate.wday = now.Day;");
            sbValue.AppendLine("\t\tpDate.whour = now.Hour;");
            sbValue.AppendLine("\t\tpDate.wminute = now.Minute;");
            sbValue.AppendLine("\t\tpDate.wsecond = now.Second;");
            sbValue.AppendLine("\t\tpDate.wmilliseconds = now.Millisecond;");
            // DayOfWeek already counts 0 for Sunday to 6 for Saturday, so no offset is needed
            // before the same 0-to-7 mapping.
            sbValue.AppendLine("\t\tint iDayOfWeek = (int)now.DayOfWeek;");
            sbValue.AppendLine("\t\tif (0 == iDayOfWeek) {");
            sbValue.AppendLine("\t\t\tpDate.wdayofweek = 7;");
            sbValue.AppendLine("\t\t} else {");
            sbValue.AppendLine("\t\t\tpDate.wdayofweek = iDayOfWeek;");
            sbValue.AppendLine("\t\t}");
            sbValue.AppendLine("\t\tpDate.wyday = now.DayOfYear;");
        }
      }
      return sbValue.ToString();
    }

        /// <summary>
        /// Reports no extra identifiers, returning null rather than an empty dictionary.
        /// </summary>
        public Dictionary<string, IdentifierType> GetDeclaredIdentifiers()
        {
      return null;
    }
    #endregion
    }
}
