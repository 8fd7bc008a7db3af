namespace kamusmSign {
    using System;
    
    
    public static class Configurations {
        
        public static class ConfigrationManagerBridge {
            
            private static string contextPath;
            
            private static string licenseFilePath;
            
            private static string errorLogFilePath;
            
            private static string warningLogFilePath;
            
            private static string stdLogFilePath;
            
            private static string smartCardConfigFilePath;
            
            private static string xmlSignConfFilePath;
            
            private static string dsSignatureParentNodeName;
            
            private static string signPfxFilesDir;
            
            private static string cryptPfxFilesDir;
            
            private static string resourcemanagers;
            
            private static string certValidationFile;
            
            private static string certValidationFileMM;
            
            private static string policyFilePath;
            
            private static bool appConfParametersLoaded = false;
            
            private static bool licenseLoaded = false;
            
            public static elbelia.common.result checkConfigurations(System.Configuration.Configuration config = null) {
                setConfByAppConfigFile(true, config);
                return checkLicense();
            }
            
            private static elbelia.common.result checkLicense() {
                elbelia.common.result result = new elbelia.common.result();
                if ((licenseLoaded == false)) {
                    try {
                        licenseLoaded = true;
                        tr.gov.tubitak.uekae.esya.api.common.util.LicenseUtil.setLicenseXml(new System.IO.FileStream(LicenseFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read));
                    }
                    catch (System.Exception ex) {
                        minoDor.Globals.logExceptions(ex);
                        result.addError((ralvoNor.utils.AppStrings.ErrorStrings.CouldNotSetLicense + (": " + ex.Message)));
                    }
                }
                return result;
            }
            
            private static void setConfByAppConfigFile(bool force, System.Configuration.Configuration config) {
                if ((appConfParametersLoaded && (force == false))) {
                    return;
                }
                licenseFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["licenseFilePath"] : config.AppSettings.Settings["licenseFilePath"].Value;
                errorLogFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["errorLogFilePath"] : config.AppSettings.Settings["errorLogFilePath"].Value;
                warningLogFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["warningLogFilePath"] : config.AppSettings.Settings["warningLogFilePath"].Value;
                stdLogFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["stdLogFilePath"] : config.AppSettings.Settings["stdLogFilePath"].Value;
                smartCardConfigFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["smartCardConfigFilePath"] : config.AppSettings.Settings["smartCardConfigFilePath"].Value;
                xmlSignConfFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["xmlSignConfFilePath"] : config.AppSettings.Settings["xmlSignConfFilePath"].Value;
                dsSignatureParentNodeName = config == null ? System.Configuration.ConfigurationManager.AppSettings["dsSignatureParentNodeName"] : config.AppSettings.Settings["dsSignatureParentNodeName"].Value;
                signPfxFilesDir = config == null ? System.Configuration.ConfigurationManager.AppSettings["signPfxFilesDir"] : config.AppSettings.Settings["signPfxFilesDir"].Value;
                cryptPfxFilesDir = config == null ? System.Configuration.ConfigurationManager.AppSettings["cryptPfxFilesDir"] : config.AppSettings.Settings["cryptPfxFilesDir"].Value;
                resourcemanagers = config == null ? System.Configuration.ConfigurationManager.AppSettings["resourcemanagers"] : config.AppSettings.Settings["resourcemanagers"].Value;
                certValidationFile = config == null ? System.Configuration.ConfigurationManager.AppSettings["certValidationFile"] : config.AppSettings.Settings["certValidationFile"].Value;
                certValidationFileMM = config == null ? System.Configuration.ConfigurationManager.AppSettings["certValidationFileMM"] : config.AppSettings.Settings["certValidationFileMM"].Value;
                policyFilePath = config == null ? System.Configuration.ConfigurationManager.AppSettings["policyFilePath"] : config.AppSettings.Settings["policyFilePath"].Value;
                contextPath = config == null ? System.Configuration.ConfigurationManager.AppSettings["contextPath"] : config.AppSettings.Settings["contextPath"].Value;
                
                #region debug aşamasında kullanılmak üzere
                if (!contextPath.Contains(":")) //eğer relative path ise
                    contextPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), contextPath);
                
                if (!licenseFilePath.Contains(":")) //eğer relative path ise
                    licenseFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), licenseFilePath);
                
                if (!errorLogFilePath.Contains(":")) //eğer relative path ise
                    errorLogFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), errorLogFilePath);
                
                if (!warningLogFilePath.Contains(":")) //eğer relative path ise
                    warningLogFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), warningLogFilePath);
                
                if (!stdLogFilePath.Contains(":")) //eğer relative path ise
                    stdLogFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), stdLogFilePath);
                
                if (!smartCardConfigFilePath.Contains(":")) //eğer relative path ise
                    smartCardConfigFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), smartCardConfigFilePath);

                if (!xmlSignConfFilePath.Contains(":")) //eğer relative path ise
                    xmlSignConfFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), xmlSignConfFilePath);

                if (!signPfxFilesDir.Contains(":")) //eğer relative path ise
                    signPfxFilesDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), signPfxFilesDir);

                if (!cryptPfxFilesDir.Contains(":")) //eğer relative path ise
                    cryptPfxFilesDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), cryptPfxFilesDir);

                if (!certValidationFile.Contains(":")) //eğer relative path ise
                    certValidationFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), certValidationFile);

                if (!certValidationFileMM.Contains(":")) //eğer relative path ise
                    certValidationFileMM = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), certValidationFileMM);

                if (!policyFilePath.Contains(":")) //eğer relative path ise
                    policyFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(config.FilePath), policyFilePath);
                #endregion
            }
            
            #region accessors
            public static string ContextPath {
                get {
                    return contextPath;
                }
                set {
                    contextPath = value;
                }
            }
            
            public static string LicenseFilePath {
                get {
                    return licenseFilePath;
                }
                set {
                    licenseFilePath = value;
                }
            }
            
            public static string ErrorLogFilePath {
                get {
                    return errorLogFilePath;
                }
                set {
                    errorLogFilePath = value;
                }
            }
            
            public static string WarningLogFilePath {
                get {
                    return warningLogFilePath;
                }
                set {
                    warningLogFilePath = value;
                }
            }

            public static string StdLogFilePath {
                get {
                    return stdLogFilePath;
                }
                set {
                    stdLogFilePath = value;
                }
            }

            public static string SmartCardConfigFilePath {
                get {
                    return smartCardConfigFilePath;
                }
                set {
                    smartCardConfigFilePath = value;
                }
            }
            
            public static string XmlSignConfFilePath {
                get {
                    return xmlSignConfFilePath;
                }
                set {
                    xmlSignConfFilePath = value;
                }
            }

            public static string DsSignatureParentNodeName {
                get {
                    return dsSignatureParentNodeName;
                }
                set {
                    dsSignatureParentNodeName = value;
                }
            }

            public static string SignPfxFilesDir {
                get {
                    return signPfxFilesDir;
                }
                set {
                    signPfxFilesDir = value;
                }
            }

            public static string CryptPfxFilesDir {
                get {
                    return cryptPfxFilesDir;
                }
                set {
                    cryptPfxFilesDir = value;
                }
            }

            public static string Resourcemanagers {
                get {
                    return resourcemanagers;
                }
                set {
                    resourcemanagers = value;
                }
            }

            public static string CertValidationFile {
                get {
                    return certValidationFile;
                }
                set {
                    certValidationFile = value;
                }
            }

            public static string CertValidationFileMM {
                get {
                    return certValidationFileMM;
                }
                set {
                    certValidationFileMM = value;
                }
            }

            public static string PolicyFilePath {
                get {
                    return policyFilePath;
                }
                set {
                    policyFilePath = value;
                }
            }
            #endregion
        }
    }
}
