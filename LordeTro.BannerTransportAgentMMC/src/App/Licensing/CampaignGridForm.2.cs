namespace App.Licensing
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    internal sealed partial class CampaignGridForm : Form
    {
        private void LoadGridData()
        {
            object dataSource = GridSelectionReader.Invoke(campaignGrid);
            SingletonHolder0312.Invoke(campaignGrid, Sentinel015.Call(typeof(System.Collections.Generic.List<>).TypeHandle));
            SingletonHolder0312.Invoke(campaignGrid, dataSource);
        }

        private void RestoreModelState(IWin32Window owner, RuleDescriptor original, RuleDescriptor current, LinkPanelBuilder builder, ListView listView)
        {
            try
            {
                if (original != null)
                {
                    if (current == null)
                    {
                        this.Validator = new RuleDescriptor();
                    }
                    else
                    {
                        this.Validator = (RuleDescriptor)current.Clone();
                    }
                    if (current != null)
                    {
                        PopulateLinkList(original.Options, current.Options, listView); builder.BuildLinks(current);
                    }
                }
            }
            catch (Exception ex)
            {
                Marker36.Invoke(SingletonHolder0633.Call(), ex, EncodedStringTable.ReadString(26734));
            }
        }

        private static void PopulateLinkList(CloneableItemList sourceItems, CloneableItemList selectedItems, ListView listView)
        {
            try
            {
                SingletonHolder1033.Invoke(SingletonHolder0872.Invoke(listView));
                CampaignGridRow row; LinkLabel linkLabel; LinkLabelItem item;
                List<CampaignGridRow>.Enumerator enumerator = InstanceHolder0072.Invoke(sourceItems);
                try
                {
                    while (SingletonHolder0522.Call(ref enumerator))
                    {
                        row = Sentinel118.Call(ref enumerator); linkLabel = LinkLabelFactory.Call();
                        SingletonHolder072.Invoke(linkLabel, row.Text); InstanceHolder0252.Invoke(linkLabel, new LinkArea(row.LinkStart, InstanceHolder1312.Invoke(row.LinkText))); item = new LinkLabelItem(linkLabel);
                        Marker09.Invoke(item, row);
                        if (selectedItems.Find(row.Id) != null)
                        {
                            SingletonHolder0652.Invoke(item, ValueTable.GetValue(10232) != 0);
                        }
                        ListViewItem listItem = SelfHolder143.Invoke(SingletonHolder0872.Invoke(listView), item);
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
            catch (Exception ex)
            {
                Marker36.Invoke(SingletonHolder0633.Call(), ex, EncodedStringTable.ReadString(26775));
            }
        }

        private void OnLeftItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                SingletonHolder0643.Invoke(SelfHolder076.Invoke(this.ParameterList));
                Sentinel001.Invoke(SingletonHolder1063.Invoke(SingletonHolder0872.Invoke(this.ParameterList), SelfHolder002.Invoke(e)), ValueTable.GetValue(10236) != 0); Marker39.Invoke(SingletonHolder1063.Invoke(SingletonHolder0872.Invoke(this.ParameterList), SelfHolder002.Invoke(e)), ValueTable.GetValue(10240) != 0); LinkRange range = (LinkRange)SingletonHolder004.Invoke(SingletonHolder1063.Invoke(SingletonHolder0872.Invoke(this.ParameterList), SelfHolder002.Invoke(e)));
                if ((int)CheckStateReader.Invoke(e) == ValueTable.GetValue(10244))
                {
                    CampaignGridRow gridRow = (CampaignGridRow)SelfHolder068.Invoke(range);
                    if (this.Validator.Options.Find(gridRow.Id) == null)
                    {
                        SelfHolder007.Invoke(this.Validator.Options, gridRow);
                    }
                }
                else
                {
                    SingletonHolder097.Invoke(this.Validator.Options, this.Validator.Options.Find(range.Id));
                }
                this.changeTracker.BuildLinks(this.Validator);
            }
            catch (Exception ex)
            {
                Marker36.Invoke(SingletonHolder0633.Call(), ex, EncodedStringTable.ReadString(26826));
            }
        }

        private void OnRightItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                SingletonHolder0643.Invoke(SelfHolder076.Invoke(this.ExceptionList));
                Sentinel001.Invoke(SingletonHolder1063.Invoke(SingletonHolder0872.Invoke(this.ExceptionList), SelfHolder002.Invoke(e)), ValueTable.GetValue(10248) != 0); Marker39.Invoke(SingletonHolder1063.Invoke(SingletonHolder0872.Invoke(this.ExceptionList), SelfHolder002.Invoke(e)), ValueTable.GetValue(10252) != 0); LinkRange range = (LinkRange)SingletonHolder004.Invoke(SingletonHolder1063.Invoke(SingletonHolder0872.Invoke(this.ExceptionList), SelfHolder002.Invoke(e)));
                if ((int)CheckStateReader.Invoke(e) == ValueTable.GetValue(10256))
                {
                    CampaignGridRow gridRow = (CampaignGridRow)SelfHolder068.Invoke(range);
                    if (this.Validator.Options.Find(gridRow.Id) == null)
                    {
                        SelfHolder007.Invoke(this.Validator.Options, gridRow);
                    }
                }
                else
                {
                    SingletonHolder097.Invoke(this.Validator.Options, this.Validator.Options.Find(range.Id));
                }
                this.changeTracker.BuildLinks(this.Validator);
            }
            catch (Exception ex)
            {
                Marker36.Invoke(SingletonHolder0633.Call(), ex, EncodedStringTable.ReadString(26905));
            }
        }
    }
}
