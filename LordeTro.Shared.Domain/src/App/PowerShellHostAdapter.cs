/*
 * Adapts a PowerShell executor to the PSHost contract, with the user interface chosen by the
 * executor's WorkMode. LogOnly gets a NullHostUserInterface, Interactive gets a HostUserInterface
 * that writes to the executor's Output, and any other mode leaves UI null. Exit requests from
 * scripts are written back onto the executor through SetShouldExit, and nested prompts are
 * refused.
 */
using System;
using System.Globalization;

using System.Management.Automation;
using System.Management.Automation.Host;

using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.PowerShell;

namespace App
{
	sealed class PowerShellHostAdapter : PSHost
	{
		private readonly PowerShellExecutor executor;
		private readonly HostUserInterface userInterface;
		private readonly NullHostUserInterface nullUserInterface;

		public PowerShellHostAdapter(PowerShellExecutor executor)
		{
			this.executor = executor;

			// Only the interface for the mode at construction is created, and the other field
			// stays null.
			if (executor.WorkMode == UIMode.LogOnly)
				this.nullUserInterface = new NullHostUserInterface();
			else if (executor.WorkMode == UIMode.Interactive)
			{
				this.userInterface = new HostUserInterface();
				this.userInterface.Output = this.executor.Output;
			}
		}

		/// <summary>
		/// This is static, so every adapter in the process reports the same id.
		/// </summary>
		private static readonly Guid instanceId = Guid.NewGuid();
		public override Guid InstanceId
		{
			get { return instanceId; }
		}

		/// <summary>
		/// The culture is captured from the constructing thread when the adapter is built, not read
		/// on each access.
		/// </summary>
		private readonly CultureInfo currentCulture = CultureInfo.CurrentCulture;
		public override CultureInfo CurrentCulture
		{
			get { return this.currentCulture; }
		}

		private readonly CultureInfo currentUICulture = CultureInfo.CurrentUICulture;
		public override CultureInfo CurrentUICulture
		{
			get { return this.currentUICulture; }
		}

		public override string Name
		{
			get { return "Domain"; }
		}

		public override PSHostUserInterface UI
		{
			get
			{
				if (this.executor.WorkMode == UIMode.Interactive)
					return this.userInterface;
				else if (this.executor.WorkMode == UIMode.LogOnly)
					return this.nullUserInterface;
				else
					return null;
			}
		}

		public override Version Version
		{
			get { return new Version(1, 0, 1308, 2900); }
		}

		public override void EnterNestedPrompt()
		{
			throw new NotSupportedException("There's no nested prompt");
		}

		public override void ExitNestedPrompt()
		{
			throw new NotSupportedException("There's no nested prompt");
		}

		public override void NotifyBeginApplication()
		{
		}

		public override void NotifyEndApplication()
		{
		}

		/// <summary>
		/// A zero exit code clears ShouldExit; any other code, e.g. 3, sets ShouldExit to true and
		/// ExitCode to 3.
		/// </summary>
		public override void SetShouldExit(int exitCode)
		{
			this.executor.ShouldExit = !(exitCode == 0);
			this.executor.ExitCode = exitCode;
		}
	}
}
