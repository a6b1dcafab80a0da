using System.Collections.Generic;
using System.Runtime.Serialization;

namespace LordeTro.Shared.Domain.PowerShell
{
    /// <summary>
    /// DataContract to hold cmdlet command and parameters so it could be passed to server to execute
    /// </summary>
    [DataContract]
    [KnownType(typeof(ExchangeVersions))]
    public sealed class CmdletCommand
    {
        /// <summary>
        /// Construct an instance of CmdletCommand
        /// </summary>
        public CmdletCommand()
        {
        }

        /// <summary>
        /// Constructor of CmdletCommand.
        /// </summary>
        /// <param name="identity">Optional - The primary key.</param>
        /// <param name="actionName">The display name of Cmdlet.</param>
        /// <param name="cmdletName">The Cmdlet name.</param>
        /// <param name="objectServerVersion">The version of object. This is the Exchange version on Object Server.</param>
        public CmdletCommand(string identity, string actionName, string cmdletName, ExchangeVersions objectServerVersion)
        {
            Identity = identity;
            ActionName = actionName;
            CmdletName = cmdletName;
            ObjectServerVersion = objectServerVersion;
            CmdletMaxSupportedVersion = GetCmdletMaxSupportedVersion();
        }

        /// <summary>
        /// Gets the primary key
        /// </summary>
        [DataMember]
        public string Identity { get; private set; }

        /// <summary>
        /// Gets or sets name of the action that will be executed when ActionType is Cmdlet.
        /// </summary>
        [DataMember]
        public string ActionName { get; set; }

        /// <summary>
        /// Gets or sets command to be executed when ActionType is Cmdlet
        /// </summary>
        [DataMember]
        public string CmdletName { get; set; }

        /// <summary>
        /// Gets or sets cmdlet text to be executed, including parameters
        /// </summary>
        [DataMember]
        public string CmdletText { get; set; }

        /// <summary>
        /// Gets or sets a list of command parameters and parameter input types
        /// </summary>
        [DataMember]
        public Dictionary<string, CmdletParameter> CmdletParameters { get; set; }

        /// <summary>
        /// Gets or sets whether this cmdlet is a script
        /// </summary>
        [DataMember]
        public bool IsScript { get; set; }

        /// <summary>
        /// The version of the object. This is the exchange version on object server.
        /// </summary>
        [DataMember]
        public ExchangeVersions ObjectServerVersion
        {
            get; 
            set;
        }

        /// <summary>
        /// Gets or set the lowest/earliest cmdlet version
        /// </summary>
        [DataMember]
        public ExchangeVersions CmdletMinSupportedVersion { get; set; }

        /// <summary>
        /// Gets or set the highest cmdlet version
        /// </summary>
        [DataMember]
        public ExchangeVersions CmdletMaxSupportedVersion { get; set; }

        /// <summary>
        /// Gets or sets whether the cmdlet requires input or not
        /// </summary>
        [DataMember]
        public bool RequiresInput { get; set; }

        /// <summary>
        /// Gets or sets whether the Cmdlet is Backwards Compatible
        /// </summary>
        [DataMember]
        public bool IsBackwardsCompatible { get; set; }

        /// <summary>
        /// Gets or sets whether the cmdlet requires snapin
        /// </summary>
        [DataMember]
        public bool RequiresSnapin { get; set; }

        /// <summary>
        /// Gets or set the file to store the report
        /// </summary>
        public string ReportFileName { get; set; }

        /// <summary>
        /// Gets or set the report type
        /// </summary>
        public string ReportType { get; set; }

        /// <summary>
        /// Gets or sets the report CSV header
        /// </summary>
        public string ReportCsvHeader { get; set; }

        /// <summary>
        /// Gets or sets whether the cmdlet is an Exchange cmdlet
        /// </summary>
        [DataMember]
        public bool IsExchange { get; set; }

        /// <summary>
        /// Gets the command parameters by name; a parameter that is not there yet is added.
        /// The object server version is kept under the version parameter name.
        /// </summary>
        public CmdletParameterCollection Parameters
        {
            get
            {
                if (CmdletParameters == null)
                {
                    CmdletParameters = new Dictionary<string, CmdletParameter>();
                }

                var parameters = new CmdletParameterCollection(this);
                if (!CmdletParameters.ContainsKey(CmdletParameterCollection.VersionParameterName))
                {
                    parameters[CmdletParameterCollection.VersionParameterName].CmdletParameterValue = ObjectServerVersion;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Gets the highest version the cmdlet supports: no cmdlet is limited here.
        /// </summary>
        private ExchangeVersions GetCmdletMaxSupportedVersion()
        {
            return ExchangeVersions.All;
        }

        /// <summary>
        /// Overrides the ToString method
        /// </summary>
        /// <returns>Cmdlet Name</returns>
        public override string ToString()
        {
            return this.CmdletName;
        }
    }    
}
