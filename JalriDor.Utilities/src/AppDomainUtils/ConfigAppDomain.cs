/*
 * Keeps named string settings in the current AppDomain's data slots, so code loaded in the same
 * AppDomain sees the values set by any other. GetValue and SetValue are the only methods that
 * touch AppDomain data; each named getter and setter wraps them with a fixed key and a default for
 * a slot that was never set. InitAppDomain stores the product and sub-product names that
 * ApplicationData reads, so it has to run before those paths are built if the resource defaults
 * are not wanted. GetValue and SetValue catch every exception, so a failed write is silent and a
 * failed read returns the default.
 */
using System;
using System.Collections.Generic;
using Ac.Gui.Controls;
using Ac.Products;
using Ac.ProgressBar;

namespace JalriDor.Utilities.AppDomainUtils
{
    public class ConfigAppDomain
    {
        public static string GetComponentLibaryPathToMetricOrImperial()
        {
            // Reads the LibraryPathFull key, which no method here sets, so it stays empty unless
            // some caller stores it through SetValue.
            return GetValue("PelreLiaRevitBidExtentionsC57.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsC57.LibraryPath", path);
            }
            catch { }
        }

        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsC57.LibraryPath", "");
        }

        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("JalriDor.Domain.LibraryPath", path);
            }
            catch { }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                // Any failure returns an empty string rather than throwing.
                return GetValue("JalriDor.Domain.LibraryPath", "");
            }
            catch { }
            return "";
        }

        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch { }
            return "";
        }

        /// <summary>
        /// Specific component name value => Tools 4 Revit
        /// </summary>
        public static void SetValue(string code, string value)
        {
            try
            {
                // The value is stored as an object under code, and a later SetData with the same
                // code replaces it.
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch { }
        }

        /// <summary>
        /// Specific component name value => Tools 4 Revit
        /// </summary>
        public static string GetValue(string code, string defaultValue)
        {
            try
            {
                object data = AppDomain.CurrentDomain.GetData(code);
                // A slot that was never set, or was set to null, returns defaultValue; anything
                // else comes back through ToString.
                if (data != null)
                    return data.ToString();
                else
                    return defaultValue;
            }
            catch { }
            return defaultValue;
        }

        #region Specific component name value => Tools 4 Revit
        /// <summary>
        /// Specific component name value => Tools 4 Revit
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage,
                                         string ApplicationData_ProductC57,
                                         string ApplicationData_SubProductC57,
                                         string HelpURL)
        {
            // SetValue already catches on its own, so this try mainly covers
            // Progress.HideCancelButton; an exception there skips the ActiveFunction reset that
            // follows.
            try
            {
                SetValue("PelreLiaRevitBidExtentionsC57.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsC57.HelpURL", HelpURL);

                // These are the two keys ApplicationData reads for its Product and SubProduct
                // folder levels.
                SetValue("ApplicationData_ProductC57", ApplicationData_ProductC57);
                SetValue("ApplicationData_SubProductC57", ApplicationData_SubProductC57);

                //DisableCancelButton
                Progress.HideCancelButton();

                // Each initialisation resets the active function to an empty string.
                SetValue("PelreLiaRevitBidExtentionsC57.ActiveFunction", "");
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Specific component name value => Tools 4 Revit
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage,
                                         string ApplicationData_ProductC57,
                                         string ApplicationData_SubProductC57,
                                         string HelpURL,
                                         string ComponentDisplayName)
        {
            // The display name is stored after the base settings, so it is set even if the base
            // initialisation failed silently.
            InitAppDomain(LocalizationLanguage, ApplicationData_ProductC57, ApplicationData_SubProductC57, HelpURL);
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            SetValue("PelreLiaRevitBidExtentionsC57.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            SetValue("PelreLiaRevitBidExtentionsC57.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsC57.ComponentDisplayName", "");
        }

        public static void SetActiveFunction(string value)
        {
            SetValue("PelreLiaRevitBidExtentionsC57.ActiveFunction", value);
        }

        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsC57.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // Falls back to "tools4revit" while no component name is stored.
            return GetValue("PelreLiaRevitBidExtentionsC57.ComponentName", "tools4revit");
        }
        #endregion

        public static void SetDisplayVersion(string displayVersion)
        {
            SetValue("PelreLiaRevitBidExtentionsC57.DisplayVersion", displayVersion);
        }
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsC57.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            SetValue("PelreLiaRevitBidExtentionsC57.ProgramDataForlder", programDataForlder);
        }

        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsC57.ProgramDataForlder", "");
        }

        public static void ShowHelp()
        {
            try
            {
                string url = GetHelpUrl();
                // A link is opened only when a non-empty URL is stored, and launcher errors are
                // swallowed.
                if (!string.IsNullOrEmpty(url))
                    HttpLinkLauncher.OpenLink(url);
            }
            catch (Exception)
            {
            }
        }

        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsC57.HelpURL", defaultValue);
        }

        #region Specifig RevitTRME

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch { }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch { }
            return "";
        }

        public static string GetHelpAdress(Component component)
        {
            try
            {
                // The cast to List<Parameter> throws if Parameters is another collection type, and
                // the catch then returns an empty string. The key is the AppGuid value plus
                // "HelpUrl", so value "abc" reads key "abcHelpUrl".
                var AppGuidParameter = ((List<Parameter>)component.Parameters).Find(x => x.Key == "AppGuid");
                if (AppGuidParameter != null && !string.IsNullOrWhiteSpace(AppGuidParameter.Value))
                {
                    var url = ConfigAppDomain.GetValue(AppGuidParameter.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(url))
                        return url;
                }

            }
            catch { }
            return string.Empty;
        }
        #endregion

        #region 20240220
        /// <summary>
        /// These are public static fields rather than constants, so changing one at run time moves
        /// both the getter and the setter to another slot.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
        //20240607
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Blank or whitespace input is stored as "en" rather than as a blank value.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
                twoLetterIsoLanguage = "en";

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }
        #endregion

        //20240607
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // Returns "TOOLS 4 BIM" while no panel name is stored.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }
    }
}
