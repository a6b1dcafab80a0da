namespace App.Licensing
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    internal sealed partial class CampaignGridForm : Form
    {
        private void RebindCampaignGrid()
        {
            object dataSource = GridDataSourceReader.Invoke(campaignGrid);
            GridDataSourceSetter.Invoke(campaignGrid, TypeFromHandle.Call(typeof(System.Collections.Generic.List<>).TypeHandle));
            GridDataSourceSetter.Invoke(campaignGrid, dataSource);
        }

        private void LoadOptionList(IWin32Window owner, RuleDescriptor original, RuleDescriptor current, LinkPanelBuilder builder, ListView listView)
        {
            try
            {
                if (original != null)
                {
                    if (current == null)
                    {
                        this.selectedOptions = new RuleDescriptor();
                    }
                    else
                    {
                        this.selectedOptions = (RuleDescriptor)current.Clone();
                    }
                    if (current != null)
                    {
                        PopulateLinkList(original.Options, current.Options, listView); builder.BuildLinks(current);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerWriteException.Invoke(LoggerSource.Call(), ex, EncodedStringTable.ReadString(26734));
            }
        }

        private static void PopulateLinkList(CloneableItemList sourceItems, CloneableItemList selectedItems, ListView listView)
        {
            try
            {
                ListViewItemsClear.Invoke(ListViewItemsReader.Invoke(listView));
                CampaignGridRow row; LinkLabel linkLabel; LinkLabelItem item;
                List<CampaignGridRow>.Enumerator enumerator = RowListGetEnumerator.Invoke(sourceItems);
                try
                {
                    while (RowEnumeratorMoveNext.Call(ref enumerator))
                    {
                        row = RowEnumeratorCurrent.Call(ref enumerator); linkLabel = LinkLabelFactory.Call();
                        SingletonHolder072.Invoke(linkLabel, row.Text); LinkLabelLinkAreaSetter.Invoke(linkLabel, new LinkArea(row.LinkStart, StringLength.Invoke(row.LinkText))); item = new LinkLabelItem(linkLabel);
                        ListViewItemTagSetter.Invoke(item, row);
                        if (selectedItems.Find(row.Id) != null)
                        {
                            ListViewItemCheckedSetter.Invoke(item, ValueTable.GetValue(10232) != 0);
                        }
                        ListViewItemsAdd.Invoke(ListViewItemsReader.Invoke(listView), item);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggerWriteException.Invoke(LoggerSource.Call(), ex, EncodedStringTable.ReadString(26775));
            }
        }

        private void OnConditionItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                SelectedItemsClear.Invoke(ListViewSelectedItemsReader.Invoke(this.ParameterList));
                ListViewItemSelectedSetter.Invoke(ListViewItemAt.Invoke(ListViewItemsReader.Invoke(this.ParameterList), ItemCheckIndexReader.Invoke(e)), ValueTable.GetValue(10236) != 0); ListViewItemFocusedSetter.Invoke(ListViewItemAt.Invoke(ListViewItemsReader.Invoke(this.ParameterList), ItemCheckIndexReader.Invoke(e)), ValueTable.GetValue(10240) != 0); LinkRange range = (LinkRange)ListViewItemTagReader.Invoke(ListViewItemAt.Invoke(ListViewItemsReader.Invoke(this.ParameterList), ItemCheckIndexReader.Invoke(e)));
                if ((int)CheckStateReader.Invoke(e) == ValueTable.GetValue(10244))
                {
                    CampaignGridRow gridRow = (CampaignGridRow)LinkRangeTagReader.Invoke(range);
                    if (this.selectedOptions.Options.Find(gridRow.Id) == null)
                    {
                        RowListAdd.Invoke(this.selectedOptions.Options, gridRow);
                    }
                }
                else
                {
                    RowListRemove.Invoke(this.selectedOptions.Options, this.selectedOptions.Options.Find(range.Id));
                }
                this.summaryBuilder.BuildLinks(this.selectedOptions);
            }
            catch (Exception ex)
            {
                LoggerWriteException.Invoke(LoggerSource.Call(), ex, EncodedStringTable.ReadString(26826));
            }
        }

        private void OnExceptionItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                SelectedItemsClear.Invoke(ListViewSelectedItemsReader.Invoke(this.ExceptionList));
                ListViewItemSelectedSetter.Invoke(ListViewItemAt.Invoke(ListViewItemsReader.Invoke(this.ExceptionList), ItemCheckIndexReader.Invoke(e)), ValueTable.GetValue(10248) != 0); ListViewItemFocusedSetter.Invoke(ListViewItemAt.Invoke(ListViewItemsReader.Invoke(this.ExceptionList), ItemCheckIndexReader.Invoke(e)), ValueTable.GetValue(10252) != 0); LinkRange range = (LinkRange)ListViewItemTagReader.Invoke(ListViewItemAt.Invoke(ListViewItemsReader.Invoke(this.ExceptionList), ItemCheckIndexReader.Invoke(e)));
                if ((int)CheckStateReader.Invoke(e) == ValueTable.GetValue(10256))
                {
                    CampaignGridRow gridRow = (CampaignGridRow)LinkRangeTagReader.Invoke(range);
                    if (this.selectedOptions.Options.Find(gridRow.Id) == null)
                    {
                        RowListAdd.Invoke(this.selectedOptions.Options, gridRow);
                    }
                }
                else
                {
                    RowListRemove.Invoke(this.selectedOptions.Options, this.selectedOptions.Options.Find(range.Id));
                }
                this.summaryBuilder.BuildLinks(this.selectedOptions);
            }
            catch (Exception ex)
            {
                LoggerWriteException.Invoke(LoggerSource.Call(), ex, EncodedStringTable.ReadString(26905));
            }
        }
    }
}
