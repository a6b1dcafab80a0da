using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Text.RegularExpressions;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Domain.PowerShell;
using LordeTro.Shared.Infrastructure;
using System.Collections.Specialized;

namespace LordeTro.Shared.Domain.Models.ObjectSearchers
{
	/// <summary>
	/// Discovers domain objects based on PowerShell cmdlet commands.
	/// </summary>
	public sealed class PowerShellSearcher : IObjectSearcher
	{
		#region Private Initialisation
		/// <summary>
		/// Initialises the object with the specified parameters.
		/// </summary>
		/// <param name="psInstanceName">The PowerShell runspace instance name.</param>
		/// <param name="initialFilter">A LDAP- like filter to restrict searches by object name.</param>
		/// <param name="maxResults">The maximum number of results that may be returned by the search.</param>
		/// <param name="exclude">A list of filters for objects to exclude from discovery.</param>
		private PowerShellSearcher(string psInstanceName, string initialFilter = "", int maxResults = 1000, StringCollection exclude = null)
		{
			PSInstanceName = psInstanceName ?? ScriptEngine.DefaultPowerShellRunspaceInstance;

			MaxResults = maxResults;
			Filter = initialFilter;
			Exclude = new Collection<string>();

			if (exclude != null)
			{
				foreach (string e in exclude)
				{
					Exclude.Add(e);
				}
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Initialises the object with the specified parameters.
		/// </summary>
		/// <param name="searchCmdlet">The command to invoke to perform the initial search.</param>
		/// <param name="psInstanceName">The PowerShell runspace instance name.</param>
		/// <param name="initialFilter">A LDAP- like filter to restrict searches by object name.</param>
		/// <param name="maxResults">The maximum number of results that may be returned by the search.</param>
		/// <param name="exclude">A list of filters for objects to exclude from discovery.</param>
		public PowerShellSearcher(
			CmdletCommand searchCmdlet,
			string psInstanceName,
			string initialFilter = "",
			int maxResults = 1000,
			StringCollection exclude = null) : this(psInstanceName, initialFilter, maxResults, exclude)
		{
			SearchCmdlet = searchCmdlet;
		}

		/// <summary>
		/// Initialises the object with the specified parameters.
		/// </summary>
		/// <param name="searchCommand">The command to invoke to perform the initial search.</param>
		/// <param name="psInstanceName">The PowerShell runspace instance name.</param>
		/// <param name="initialFilter">A LDAP- like filter to restrict searches by object name.</param>
		/// <param name="maxResults">The maximum number of results that may be returned by the search.</param>
		/// <param name="exclude">A list of filters for objects to exclude from discovery.</param>
		public PowerShellSearcher(
			string searchCommand,
			string psInstanceName,
			string initialFilter = "",
			int maxResults = 1000,
			StringCollection exclude = null) : this(psInstanceName, initialFilter, maxResults, exclude)
		{
			SearchCmdlet = new CmdletCommand("", searchCommand, searchCommand, ExchangeVersions.All);
		}
		#endregion

		#region IObjectSearcher Members
		/// <summary>
		/// Searches for domain objects.
		/// </summary>
		/// <returns>
		/// A collection of discovered objects.
		/// </returns>
		public IEnumerable<IObjectSearchResult> Search()
		{
			m_Results.Clear();

			//	Synchronously invoke the search:
			StartSearch(AddResults);

			return m_Results;
		}

		/// <summary>
		/// Starts searching and waits until the search has ended or has been stopped.
		/// </summary>
		/// <param name="addSearchResultsDelegate">The delegate used to add results found as they are discovered.</param>
		public void StartSearch(AddSearchResultsDelegate addSearchResultsDelegate)
		{
			m_Searching = true;

			try
			{
				m_buffer.Clear();
				m_AddResultsDelegate = addSearchResultsDelegate;

				var executor = ScriptEngine.PowerShell(PSInstanceName);
				if (PowerShellExtensions.ToStringDefaultEmpty(SearchCmdlet) == Constants.AdSyncCmdlet)
				{
					executor.RunCommand("Import-Module ADSync");
				}

				executor.RunCmdletCommandAsync(SearchCmdlet, ProcessResults, ReportEnd, true);

				//	Test for cancellation:
				while (m_Searching) PlatformAbstraction.Sleep(100);

				if (executor.Errors != null)
				{
					string msg = "";
					foreach (var error in executor.Errors)
					{
						msg = string.Concat(msg, error, Environment.NewLine);
					}
					PlatformAbstraction.EventLog.Write(
						PlatformAbstraction.PowerShellEventSourceName, msg, EventSeverity.Error
					);

					return;
				}
			}
			catch (Exception ex)
			{
				PlatformAbstraction.EventLog.Write(
					PlatformAbstraction.PowerShellEventSourceName, ex, Constants.GenericErrorMessageID
				);
			}
			finally
			{
				m_Searching = false;
			}
		}

		/// <summary>
		///	Stops scanning and returns any results discovered so far.
		/// </summary>
		public void StopSearch()
		{
			m_Searching = false;

			ScriptEngine.PowerShell(PSInstanceName).StopAsync();
		}
		#endregion

		/// <summary>
		/// Process the specified results and convert them to search results.
		/// </summary>
		/// <param name="results">
		/// The results of the search, as discovered objects.</param>
		private void ProcessResults(ICollection<PSObject> results)
		{
			if (results == null)
			{
				return;
			}

			try
			{
				foreach (var objRow in results)
				{
					if (!m_Searching)
					{
						return;
					}

					IObjectSearchResult newObj = null;
					if (PowerShellExtensions.ToStringDefaultEmpty(SearchCmdlet) == Constants.ManageGroupMemberCmdlet)
					{
						string groupIdentity = objRow.WithProperty("Identity").ToStringDefaultEmpty();
						string groupName = objRow.WithProperty("Name").ToStringDefaultEmpty();

						newObj = ObjectBuilder.ForSearcher(
							ObjectClasses.Group, groupName, groupIdentity, ""
						);
					}
					else if (PowerShellExtensions.ToStringDefaultEmpty(SearchCmdlet) == Constants.ConnectMailboxDatabaseCmdlet ||
						PowerShellExtensions.ToStringDefaultEmpty(SearchCmdlet) == Constants.MoveMailboxCmdlet
					)
					{
						newObj = ObjectBuilder.ForSearcher(
							ObjectClasses.MailboxName, objRow.ToString(), objRow.ToString(), ""
						);
					}
					else
					{
						string alias = objRow.WithProperty("Alias").ToStringDefaultEmpty();

						//	Apply exclude and name filters:
						if (Exclude.Contains(alias) ||
							!string.IsNullOrEmpty(Filter) && !Regex.IsMatch(alias, "^" + Regex.Escape(Filter).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase)
						)
						{
							continue;
						}

						string name = objRow.WithProperty("DisplayName").ToStringDefaultEmpty();
						string objName = objRow.WithProperty("Name").ToStringDefaultEmpty();

						var objectClass = ObjectClasses.Unknown;
						if (objRow.WithProperty("UserPrincipalName") != null)
						{
							objectClass = ObjectClassLookups.Primary.FromClassName(objRow.WithProperty("UserPrincipalName").ToStringDefaultEmpty());
							if (objectClass == ObjectClasses.Unknown)
							{
								objectClass = ObjectClassLookups.Fallback.FromClassName(objRow.WithProperty("UserPrincipalName").ToStringDefaultEmpty());
							}
						}
						else if (objRow.TypeNames.Any(t => t.Contains("Mailbox")))
						{
							objectClass = ObjectClasses.SpecialMailbox;
						}
						else if (objRow.TypeNames.Any(t => t.Contains("MailUser")))
						{
							if (objRow.WithProperty("RecipientTypeDetails") != null &&
								objRow.WithProperty("RecipientTypeDetails").ToStringDefaultEmpty() == "MailUniversalDistributionGroup")
							{
								objectClass = ObjectClasses.DistributionGroup;
							}
							else
							{
								objectClass = ObjectClasses.MailUser;
							}
						}

						newObj = ObjectBuilder.ForSearcher(
							objectClass, name, alias, objName
						);
					}

					if (newObj != null)
					{
						m_buffer.Add(newObj);
					}
				}

				if (m_AddResultsDelegate != null)
				{
					if (m_buffer.Any())
					{
						m_AddResultsDelegate(m_buffer);
						m_buffer.Clear();
					}
				}
			}
			catch (Exception ex)
			{
				PlatformAbstraction.EventLog.Write(
					PlatformAbstraction.PowerShellEventSourceName, ex, Constants.GenericErrorMessageID
				);
				m_Searching = false;
			}
		}

		private void ReportEnd(ICollection<PSObject> results)
		{
			ProcessResults(results);
			m_Searching = false;
		}

		private void AddResults(IEnumerable<IObjectSearchResult> results)
		{
			m_Results.AddRange(results);
		}

		#region Public properties
		/// <summary>
		/// Gets or sets a filter used to search for objects.
		/// </summary>
		public string Filter { get; set; }

		/// <summary>
		/// Gets or sets the list of filters of objects to exclude in discovery.
		/// </summary>
		public ICollection<string> Exclude { get; set; }

		/// <summary>
		/// Gets or sets the maximum number of results that may be returned.
		/// </summary>
		public int MaxResults { get; set; }

		/// <summary>
		/// Gets or sets the scope of the discovery.
		/// </summary>
		public string Scope { get; set; }
		#endregion

		#region Private fields
		private bool m_Searching;
		private readonly List<IObjectSearchResult> m_Results = new List<IObjectSearchResult>();
		private readonly List<IObjectSearchResult> m_buffer = new List<IObjectSearchResult>();
		private readonly CmdletCommand SearchCmdlet;
		private readonly string PSInstanceName;

		//	Reusable delegates:
		private AddSearchResultsDelegate m_AddResultsDelegate;
		#endregion
	}
}
