/*
 * Builds a VersionInfo from an update-description XML string by walking the element tree that
 * ClassXml.GetElements returns. Only level-0 elements named "Updater" produce a result, and their
 * children are dispatched by element name into four sections: UpdateInfo, FileList, RestartApp and
 * UpdateMustOperated. Each attribute is read only when the attribute map is non-null and has the
 * key, so absent attributes leave whatever the VersionInfo and its parts already hold. Raw strings
 * go to Set* methods on the target objects, which do their own conversion.
 * GetUpdateMustOperatedInfo turns each UpdaterBefore/UpdaterAfter element into an
 * UpdateMustOperated, checking its executable path against the application folder.
 */
using System;
using System.Linq;
using System.IO;

namespace ServiceHelper
{
    public class XmlHelper
    {

        /// <summary>
        /// 解析XML对象
        /// </summary>
        public static VersionInfo GetVersionInfo(string xmlContent)
        {          
            // The list is filtered by Level below, so nested elements are reached only through
            // each element's Children, not through this list.
            var list = ClassXml.GetElements(xmlContent);
            // Stays null when no level-0 "Updater" element exists, so callers receive null for
            // such input.
            VersionInfo vi = null;
            list.ForEach(item =>
            {
                // Name matching here and in every switch below is exact, case-sensitive string
                // equality.
                if (item.Level == 0 && item.Name == "Updater")
                {
                    // A fresh VersionInfo is created for each matching element, so if several
                    // level-0 "Updater" elements exist, the last one replaces the earlier ones.
                    vi = new VersionInfo();
                    // UpdateInfo is created up front so the nested cases can write to it without
                    // null checks, even when no UpdateInfo element is present.
                    vi.UpdateInfo = new UpdateInfo();
                    if (item.Attributes != null && item.Attributes.ContainsKey("Enabled"))
                    {
                        vi.SetEnabled(item.Attributes["Enabled"]);
                    }
                    if (item.Children != null)
                    {
                        // Children are handled in document order, so a repeated element overwrites
                        // scalar values set by an earlier one.
                        item.Children.ForEach(item1 =>
                            {
                                switch (item1.Name)
                                {
                                    case "UpdateInfo":
                                        #region UpdateInfo
                                        if (item1.Children != null)
                                        {
                                            // Element names not listed in this switch are skipped.
                                            item1.Children.ForEach(item2 =>
                                            {
                                                switch (item2.Name)
                                                {
                                                    case "UpdateTime":
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("Date"))
                                                        {
                                                            vi.UpdateInfo.SetDate(item2.Attributes["Date"]);
                                                        }
                                                        break;
                                                    // Version and Num are checked separately, so an
                                                    // element carrying only one of them still sets that
                                                    // one.
                                                    case "VerForward":
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("Version"))
                                                        {
                                                            vi.UpdateInfo.SetForwardVersion(item2.Attributes["Version"]);
                                                        }
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("Num"))
                                                        {
                                                            vi.UpdateInfo.SetForwardNum(item2.Attributes["Num"]);
                                                        }
                                                        break;
                                                    case "VerCurrent":
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("Version"))
                                                        {
                                                            vi.UpdateInfo.SetCurrentVersion(item2.Attributes["Version"]);
                                                        }
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("Num"))
                                                        {
                                                            vi.UpdateInfo.SetCurrentNum(item2.Attributes["Num"]);
                                                        }
                                                        break;
                                                    // VerLevel carries its own Value plus nested From/To
                                                    // bounds and reminder texts, all stored on the same
                                                    // UpdateInfo.
                                                    case "VerLevel":
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("Value"))
                                                        {
                                                            vi.UpdateInfo.SetVersionLevel(item2.Attributes["Value"]);
                                                        }
                                                        if (item2.Children != null)
                                                        {
                                                            item2.Children.ForEach(item3 =>
                                                            {
                                                                switch (item3.Name)
                                                                {
                                                                    case "From":
                                                                        if (item3.Attributes != null && item3.Attributes.ContainsKey("Version"))
                                                                        {
                                                                            vi.UpdateInfo.SetFromVersion(item3.Attributes["Version"]);
                                                                        }
                                                                        if (item3.Attributes != null && item3.Attributes.ContainsKey("Num"))
                                                                        {
                                                                            vi.UpdateInfo.SetFromNum(item3.Attributes["Num"]);
                                                                        }
                                                                        break;
                                                                    case "To":
                                                                        if (item3.Attributes != null && item3.Attributes.ContainsKey("Version"))
                                                                        {
                                                                            vi.UpdateInfo.SetToVersion(item3.Attributes["Version"]);
                                                                        }
                                                                        if (item3.Attributes != null && item3.Attributes.ContainsKey("Num"))
                                                                        {
                                                                            vi.UpdateInfo.SetToNum(item3.Attributes["Num"]);
                                                                        }
                                                                        break;
                                                                    // Each child's element name is the key and its inner
                                                                    // text the value. The first child with a given name
                                                                    // is kept, but DefaultRemind is set by every child
                                                                    // marked Default, so the last marked child wins. For
                                                                    // example, <A>x</A><A Default="true">y</A> leaves
                                                                    // RemindStrings["A"] = "x" and DefaultRemind = "y".
                                                                    case "RemindString":
                                                                        if (item3.Children != null)
                                                                        {
                                                                            item3.Children.ForEach(item4 =>
                                                                            {
                                                                                // The Default attribute is converted with ToBool,
                                                                                // passing false as its fallback argument.
                                                                                if (item4.Attributes != null && item4.Attributes.ContainsKey("Default") && item4.Attributes["Default"].ToBool(false))
                                                                                {
                                                                                    vi.UpdateInfo.DefaultRemind = item4.InnerText;
                                                                                }
                                                                                if (!vi.UpdateInfo.RemindStrings.ContainsKey(item4.Name))
                                                                                {
                                                                                    vi.UpdateInfo.RemindStrings.Add(item4.Name, item4.InnerText);
                                                                                }
                                                                            });
                                                                        }
                                                                        break;
                                                                }
                                                            });
                                                        }
                                                        break;
                                                    // Same key and default rules as RemindString: the
                                                    // first text per element name is kept, and the last
                                                    // child marked Default sets DefaultDescription.
                                                    case "VerDescriptions":
                                                        if (item2.Children != null)
                                                        {
                                                            item2.Children.ForEach(item3 =>
                                                            {
                                                                if (item3.Attributes != null && item3.Attributes.ContainsKey("Default") && item3.Attributes["Default"].ToBool(false))
                                                                {
                                                                    vi.UpdateInfo.DefaultDescription = item3.InnerText;
                                                                }
                                                                if (!vi.UpdateInfo.VersionDescriptions.ContainsKey(item3.Name))
                                                                {
                                                                    vi.UpdateInfo.VersionDescriptions.Add(item3.Name, item3.InnerText);
                                                                }
                                                            });
                                                        }
                                                        break;
                                                    // Although it sits inside UpdateInfo, RegistryFlag
                                                    // is stored on the VersionInfo itself.
                                                    case "RegistryFlag":
                                                        vi.RegistryFlag = item2.InnerText;
                                                        break;
                                                }
                                            });
                                        }
                                        break;
                                        #endregion UpdateInfo
                                    // Each child becomes one entry whatever its element name, and
                                    // it is added even when it has no FileName attribute.
                                    case "FileList":
                                        if (item1.Children != null)
                                        {
                                            item1.Children.ForEach(item2 =>
                                                {
                                                        // This resolves to the ServiceHelper namespace's
                                                        // FileInfo and not System.IO.FileInfo: types in the
                                                        // enclosing namespace take precedence over those
                                                        // brought in by a using directive.
                                                        FileInfo fi = new FileInfo();
                                                        if (item2.Attributes != null && item2.Attributes.ContainsKey("FileName"))
                                                        {
                                                            fi.FileName = item2.Attributes["FileName"];
                                                        }
                                                        if (item2.Children != null)
                                                        {
                                                            item2.Children.ForEach(item3 =>
                                                            {
                                                                // Child names must match exactly, including the
                                                                // lower-case forms "newName", "vernew", "size" and
                                                                // "md5".
                                                                switch (item3.Name)
                                                                {
                                                                    case "DownPath":
                                                                        fi.DownPath = item3.InnerText;
                                                                        break;
                                                                    case "newName":
                                                                        fi.NewName = item3.InnerText;
                                                                        break;
                                                                    case "vernew":
                                                                        fi.SetVerNew(item3.InnerText);
                                                                        break;
                                                                    case "size":
                                                                        fi.SetSize(item3.InnerText);
                                                                        break;
                                                                    case "md5":
                                                                        fi.MD5 = item3.InnerText;
                                                                        break;

                                                                    case "Decompress":
                                                                        fi.SetDecompress(item3.InnerText);
                                                                        break;
                                                                    case "Location":
                                                                        fi.SetLocation(item3.InnerText);
                                                                        break;
                                                                    case "Rename":
                                                                        fi.Rename = item3.InnerText;
                                                                        break;
                                                                }

                                                            });
                                                        }
                                                        // The entry is added only after all of its children
                                                        // have been applied.
                                                        vi.FileList.Add(fi);
                                                });
                                        }
                                        break;
                                    // ReStart and AppName are read from attributes, while Path is
                                    // taken from the element's inner text.
                                    case "RestartApp":
                                        if (item1.Children != null)
                                        {
                                            item1.Children.ForEach(item2 =>
                                                {
                                                    switch (item2.Name)
                                                    {
                                                        case "ReStart":
                                                            if (item2.Attributes != null && item2.Attributes.ContainsKey("Allow"))
                                                            {
                                                                vi.SetNeedRestart(item2.Attributes["Allow"]);
                                                            }
                                                            break;
                                                        case "AppName":
                                                            if (item2.Attributes != null && item2.Attributes.ContainsKey("Name"))
                                                            {
                                                                vi.SetRestartApp(item2.Attributes["Name"]);
                                                            }
                                                            break;
                                                        case "Path":
                                                            vi.SetRestartPath(item2.InnerText);
                                                            break;                                                        
                                                    }
                                                });
                                        }
                                        break;

                                    case "UpdateMustOperated":

                                        // Each of UpdaterBefore and UpdaterAfter is parsed
                                        // separately. A repeated element replaces the earlier
                                        // result.
                                        if (item1 != null && item1.Children != null)
                                        {
                                            item1.Children.ForEach(item2 =>
                                            {
                                                switch (item2.Name) 
                                                { 
                                                    case "UpdaterBefore":
                                                        vi.UpdaterBefore = GetUpdateMustOperatedInfo(item2);
                                                        break;
                                                    case "UpdaterAfter":
                                                        vi.UpdaterAfter = GetUpdateMustOperatedInfo(item2);
                                                        break;                                                    
                                                }
                                            }
                                            );
                                        }
                                        break;
                                }
                            });
                    }
                }
            });
            // Null when the input had no level-0 Updater element.
            return vi;
        }
                       

        /// <summary>
        /// Reads Execute and Path from an element's attributes into a new UpdateMustOperated.
        /// Execute defaults to off and is turned off again whenever the path is blank or the file
        /// is not found. In those cases Path falls back to UpdateOperatedHelper.exe. With no Path
        /// attribute, Path stays empty and Execute keeps its parsed value.
        /// </summary>
        private static UpdateMustOperated GetUpdateMustOperatedInfo(structxml item)
        {
            var umoInfo = new UpdateMustOperated();
            // With no attribute map, the object is returned with only its constructor values, so
            // Execute, Path and TaskExecuted are not set below.
            if(item.Attributes == null || item.Attributes.Count<0){
                return umoInfo;
            }
            // Execute starts false, so a missing Execute attribute means the step does not run.
            umoInfo.Execute = false;
            if (item.Attributes.ContainsKey("Execute"))
            {
                bool ifExecute = false;
                // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
                // whitespace. Values such as "1" or "yes" leave Execute false.
                if (!bool.TryParse(item.Attributes["Execute"], out ifExecute)){
                    ifExecute = false;
                }
                umoInfo.Execute = ifExecute;
            }

            umoInfo.Path = string.Empty;
            if (item.Attributes.ContainsKey("Path"))
            {
                umoInfo.Path = item.Attributes["Path"].Trim();
                if (string.IsNullOrWhiteSpace(umoInfo.Path))
                {
                    umoInfo.Execute = false;
                    umoInfo.Path = @"UpdateOperatedHelper.exe";
                }
                else
                {
                    // The test is case-sensitive and matches anywhere in the string, so "Setup"
                    // becomes "Setup.exe" while "Tool.EXE" becomes "Tool.EXE.exe".
                    if (umoInfo.Path.IndexOf(".exe") < 0)
                    {
                        umoInfo.Path += ".exe";
                    }
                    // The path is resolved against the application's base directory. Path.Combine
                    // returns an absolute second argument unchanged, so an absolute Path is
                    // checked as given.
                    if(! File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,umoInfo.Path))   )
                    {                        
                        umoInfo.Execute = false;
                        umoInfo.Path = @"UpdateOperatedHelper.exe";
                    }
                }                
            }
            // TaskExecuted is reset so that a freshly parsed step always starts as not yet run.
            umoInfo.TaskExecuted = false;
            return umoInfo;
        }
    }
}
