/*
 * Handles the campaign grid's user actions: editing, removing and previewing the selected
 * campaign, enabling buttons by row count, and filling in cell tooltips. The grid's DataSource is
 * read as a List<CampaignViewModel>, and the selected row's index is used directly as an index
 * into that list, so grid row order must match list order. Removal changes the list and then
 * rebinds the grid. Row add and remove events keep the button states in step with the row count.
 * Most handlers log exceptions through the shared Logger, while the tooltip handler discards them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using LordeTro.BannerTransportAgent.Common.Models.Rules;
using LordeTro.BannerTransportAgentMMC.Forms;
using LordeTro.BannerTransportAgentMMC.ViewModels;

namespace App.Licensing
{
    internal sealed partial class CampaignGridForm : Form
    {
        /// <summary>
        /// Opens CampaignForm on the model's campaign and copies only Banners and Name from a
        /// non-null result back onto the existing model, returning true so the caller knows the row
        /// changed. A null result leaves the model untouched and returns false.
        /// </summary>
        private bool EditCampaign(CampaignViewModel model)
        {
            var campaign = CampaignForm.EditCampaign(this, model.Campaign);
            if (campaign != null)
            {
                model.Campaign.Banners = campaign.Banners;
                model.Name = campaign.Name;
                return true;
            }

            return false;
        }

        private void RemoveSelectedCampaign(object sender, EventArgs e)
        {
            try
            {
                if (campaignGrid.SelectedRows.Count <= 0) return;

                var coll = campaignGrid.DataSource as List<CampaignViewModel>;
                // Only the first selected row is used, and its index is checked against the list
                // count before the list is touched.
                var index = campaignGrid.SelectedRows[0].Index;
                if (coll != null && index < coll.Count)
                {
                    coll.RemoveAt(index);
                    // A plain List<T> raises no change notifications, so the grid would not show
                    // the removal without a rebind.
                    this.RebindCampaignGrid();
                }
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.Instance.Error(ex, ex.Message);
            }
        }

        private void PreviewSelectedCampaign(object sender, EventArgs e)
        {
            try
            {
                if (campaignGrid.SelectedRows.Count <= 0) return;

                var coll = campaignGrid.DataSource as List<CampaignViewModel>;
                var index = campaignGrid.SelectedRows[0].Index;
                if (coll != null && index < coll.Count)
                {
                    CampaignForm.PublishCampaign(this, coll[index].Campaign);
                }
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.Instance.Error(ex, ex.Message);
            }
        }

        private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks in the numeric and check columns do nothing here. A click in any other
                // column opens the editor for the selected campaign.
                if (e.ColumnIndex == this.numericColumn.Index) return;
                if (e.ColumnIndex == this.checkColumn.Index) return;

                this.EditSelectedCampaign(sender, e);
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.Instance.Error(ex, ex.Message);
            }
        }

        private void HandleCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Unlike the click handler, this applies no column filter, so a mouse-up in any
                // column starts an edit.
                this.EditSelectedCampaign(sender, e);
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.Instance.Error(ex, ex.Message);
            }
        }

        private void UpdateButtonStates()
        {
            // All three buttons share one rule: they are enabled only while the grid has at least
            // one row.
            addButton.Enabled = campaignGrid.RowCount > 0;
            removeButton.Enabled = campaignGrid.RowCount > 0;
            duplicateButton.Enabled = campaignGrid.RowCount > 0;
        }

        private void OnRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                this.UpdateButtonStates();
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.Instance.Error(ex, ex.Message);
            }
        }

        private void OnRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                this.UpdateButtonStates();
            }
            catch (Exception ex)
            {
                LordeTro.Shared.Infrastructure.Logger.Instance.Error(ex, ex.Message);
            }
        }

        private void ShowCellToolTip(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                // Any exception raised in this handler is swallowed, so the cell simply gets no
                // tooltip.
                var model = campaignGrid.Rows[e.RowIndex].DataBoundItem as CampaignViewModel;
                if (e.ColumnIndex == this.numericColumn.Index)
                {
                    var coll = campaignGrid.DataSource as List<CampaignViewModel>;
                    var sum = coll.Sum(m => m.DiskSpace);
                    // The share is expressed in thousandths of the total disk space. For example,
                    // 250 out of a sum of 1000 gives 250 * 1000 / 1000 = 250. A zero sum gives
                    // 1000 here, but the next check still shows "0".
                    var perMille = sum == 0 ? 1000 : model.DiskSpace * 1000 / sum;
                    if (sum == 0 || perMille == 0)
                        e.ToolTipText = "0";
                    else
                        e.ToolTipText = String.Format(Formatter.PerMilleFormat, perMille);
                    return;
                }
                if (e.ColumnIndex == this.descriptionColumn.Index
                    || e.ColumnIndex == this.descriptionColumn2.Index)
                {
                    // For the description columns, the tooltip is set only when the model asks for
                    // one. Otherwise the default text is left in place.
                    if (model.ShowToolTip)
                        e.ToolTipText = model.ToolTipString;
                    return;
                }
                if (e.ColumnIndex == this.endColumn.Index)
                {
                    // LastUpdateRule is converted to local time and formatted with the default
                    // ToString.
                    e.ToolTipText = model.LastUpdateRule.ToLocalTime().ToString();
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
