/*
 * Shows client connections as rows in a four-column details list view, with help opened by the
 * help button or F1. The constructor builds the columns and then adds one row per ClientInfo, each
 * row's cells filled in header order from client type, version, host name and user name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using LordeTro.BannerTransportAgent.Common.Models;
using LordeTro.Forms;

namespace LordeTro.BannerTransportAgentMMC.Forms
{
	/// <summary>
	/// 终端连接列表
	/// </summary>
	public sealed partial class ConnectionsForm : Form
	{
		#region 构造函数

		public ConnectionsForm(IEnumerable<ClientInfo> connections)
		{
			try
			{
				Icon = Properties.Resources.AppIcon;

				// This creates lvInfo, so it has to run before any of the column or item setup
				// below.
				InitializeComponent();

				HelpRequested += (sender, e) =>
                {
                    Help.ShowHelp(this, "BannerTransportAgentServer", HelpNavigator.KeywordIndex, FormHelp.HelpFile);
                    // Marking the request handled keeps it from being passed on to the parent
                    // control.
                    e.Handled = true;
                };

				Text = StringResources.UC_connections;

				lvInfo.View = View.Details;

				lvInfo.Columns.Add(new ColumnHeader
				{
					Text = StringResources.UC_displayname,
					Width = 300
				});

				lvInfo.Columns.Add(new ColumnHeader
				{
					Text = StringResources.UC_connectionid,
					Width = 300
				});

				lvInfo.Columns.Add(new ColumnHeader
				{
					Text = StringResources.UC_computer,
					Width = 160
				});

				lvInfo.Columns.Add(new ColumnHeader
				{
					Text = StringResources.UC_user,
					Width = 160
				});

				// A null sequence leaves the list with headers only.
				if (connections != null)
				{
					foreach (ClientInfo info in connections)
					{
						ListViewItem item = new ListViewItem();
						item.Text = Convert.ToString(info.ClientType);
						item.SubItems.Add(Convert.ToString(info.Version));
						item.SubItems.Add(info.HostName);
						// A missing user name becomes an empty cell.
						item.SubItems.Add(info.UserName ?? "");
						lvInfo.Items.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged and swallowed, so the form can still open with a partly
				// filled list.
				LordeTro.Shared.Infrastructure.Logger.LogException(MethodBase.GetCurrentMethod(), ex, "ConnectionsForm");
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// F1是帮助
			if (keyData == Keys.F1)
				this.ShowHelp();

			// F1 still reaches the base handler after help is shown.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
