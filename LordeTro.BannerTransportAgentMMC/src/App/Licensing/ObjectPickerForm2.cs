/*
 * Runs a dialog for building a list of recipients from directory users and typed mail addresses,
 * shown in a details list whose icon and Tag mark each entry as leader, worker or mail. Entries
 * come from three routes: a directory search on the browse button, blank items the user types
 * into, and AddItemsFromText for preloaded text. Every label edit passes through
 * resultsList_AfterLabelEdit, which looks the name up in the directory, reclassifies it and checks
 * mail syntax. On confirm, btnSelected_Click refuses to close while any entry carries the
 * invalid-mail icon, and otherwise writes each entry as a type prefix plus its text into
 * selectedValues. Handlers log their exceptions instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using LordeTro.BannerTransportAgent.Common;
using LordeTro.Shared.Domain;
using LordeTro.Shared.Domain.Interfaces;
using LordeTro.Shared.Domain.Models.ObjectSearchers;
using LordeTro.Shared.Infrastructure;

namespace App.Licensing
{
    /// <summary>
    /// 选择用户窗口的实现。
    /// </summary>
    internal sealed partial class ObjectPickerForm2 : Form
    {
        /// <summary>
        /// Indexes into imgList from the designer; the icon doubles as state, since index 1 marks
        /// an entry that failed the mail check and blocks confirmation.
        /// </summary>
        private const int MailImageIndex = 0;
        private const int InvalidMailImageIndex = 1;
        private const int WorkerImageIndex = 3;
        private const int LeaderImageIndex = 4;

        /// <summary>
        /// Replaced on each browse click, so it holds only the latest search results.
        /// </summary>
        private List<IObjectSearchResult> searchResultList;
        /// <summary>
        /// Starts with 100 empty slots and is replaced by an array of exactly one slot per list
        /// entry when selection succeeds.
        /// </summary>
        internal string[] selectedValues = new string[100];
        /// <summary>
        /// 构造一个选择用户的窗口实例。
        /// </summary>
        internal ObjectPickerForm2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 从AD获得人员并添加到列表中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBro_Click(object sender, EventArgs e)
        {
            // A fresh list per click; entries already in resultsList stay, so repeated searches
            // add to the view.
            this.searchResultList = new List<IObjectSearchResult>();
            try
            {
                ActiveDirectorySearcher searcher = new ActiveDirectorySearcher(UniqueIdFormat.Cn, CommonNames.ProductName, "", CommonNames.UserCategoryName, "");
                // The LDAP id and password come from the setting repository, each lookup given a
                // new ObjectSearcherLDAPSetting as its default.
                this.searchResultList.AddRange(searcher.Search(DefinedSettingRepository.Manager.GetSetting(CommonNames.LdapIdSettingsNode, new ObjectSearcherLDAPSetting()), DefinedSettingRepository.Manager.GetSetting(CommonNames.LdapPasswordSettingsNode, new ObjectSearcherLDAPSetting()), "", true, null));
                foreach (IObjectSearchResult us in this.searchResultList)
                {
                    ListViewItem lItem = new ListViewItem();
                    lItem.Text = us.DisplayName;
                    // Any result type other than Leader is shown and tagged as a worker.
                    if (us.Type == UserType.Leader)
                    {
                        lItem.ImageIndex = LeaderImageIndex;
                        lItem.Tag = UserType.Leader;
                    }
                    else
                    {
                        lItem.ImageIndex = WorkerImageIndex;
                        lItem.Tag = UserType.Worker;
                    }
                    // The item is added only when HasDuplicateListItem returns true for it;
                    // otherwise it is dropped.
                    if (MailAddressHelper.HasDuplicateListItem(this.resultsList, lItem))
                    {
                        this.resultsList.Items.Add(lItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // If the search or any later step throws, items added before the failure remain in
                // the list and the error is only logged.
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 开始编辑选中的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnProperty_Click(object sender, EventArgs e)
        {
            try
            {
                // Editing is offered for a single selected item, matching the rule that enables
                // this button.
                if (resultsList.SelectedItems.Count == 1)
                {
                    resultsList.SelectedItems[0].BeginEdit();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 从列表中移除所有选中的项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.resultsList.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in this.resultsList.SelectedItems)
                    {
                        // Removed items are gone from the view immediately; selectedValues is
                        // rebuilt only when the selection is confirmed.
                        item.Remove();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 选择完成,将列表中的项进行序列化处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelected_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in this.resultsList.Items)
                {
                    // Any entry with the invalid-mail icon stops confirmation before anything is
                    // written.
                    if (item.ImageIndex == InvalidMailImageIndex)
                    {
                        MessageBox.Show(this, LanguageSettingRepository.Manager.GetMessage("ErrorListIsChoose"), LanguageSettingRepository.Manager.GetCaption("captionerSelect"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // The designer gives this button DialogResult.OK, which would close the
                        // form; resetting to None keeps the dialog open and selects the offending
                        // entry so the user can fix it.
                        this.DialogResult = DialogResult.None;
                        item.Selected = true;
                        return;
                    }
                }
                Int32 count2 = 0;
                // Sized to the current item count, so an empty list yields an empty array rather
                // than null.
                this.selectedValues = new string[resultsList.Items.Count];
                foreach (ListViewItem list in this.resultsList.Items)
                {
                    // Entries without a UserType Tag are treated as workers. For example three
                    // entries leader A, worker B, mail C give three strings, each the prefix for
                    // its type followed by the text, in list order.
                    UserType users = (list.Tag is UserType) ? (UserType)list.Tag : UserType.Worker;
                    this.selectedValues[count2] = string.Concat(UserTypeHelper.ToPrefix(users), list.Text);
                    count2+=1;
                }
                // On success the result is Yes, not the OK set on the button in the designer.
                this.DialogResult = DialogResult.Yes;
                base.Close();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 根据选中项的数量设置按钮的可用状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultsList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both buttons start disabled in the designer; this keeps edit limited to exactly
                // one selected item and remove to at least one.
                this.btnProperty.Enabled = this.resultsList.SelectedItems.Count == 1;
                this.btnRemove.Enabled = this.resultsList.SelectedItems.Count > 0;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 通过编辑比较用户在AD中是否存在或已选择。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void resultsList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            try
            {
                String displayName;
                // An empty or cancelled edit leaves e.Label null or empty, so the existing text is
                // kept and still checked below.
                if (string.IsNullOrEmpty(e.Label))
                {
                    displayName = resultsList.Items[e.Item].Text;
                }
                else
                {
                    displayName = e.Label;
                }
                resultsList.Items[e.Item].Text = displayName;

                // No search root is set, so the search runs against the default directory context
                // of the current user.
                System.DirectoryServices.DirectorySearcher ds = new System.DirectoryServices.DirectorySearcher();
                // The name is escaped before being placed in the filter so characters such as
                // parentheses or asterisks match literally.
                ds.Filter = string.Format("({0}={1})", CommonNames.DisplayName, EscapeLdapFilterValue(displayName));
                System.DirectoryServices.SearchResult search = ds.FindOne();
                ds.Dispose();
                // When the name is not found, or its type is none of the three compared values,
                // the icon and Tag are left as they were.
                if (search != null)
                {
                    string type = GetSearchResult(search, CommonNames.Type);
                    if (string.Compare(type, UnitTypes.Worker) == 0)
                    {
                        resultsList.Items[e.Item].ImageIndex = WorkerImageIndex;
                        resultsList.Items[e.Item].Tag = UserType.Worker;
                    }
                    else if ( String.Compare(type, UnitTypes.Leader)==0 || String.Compare(type, UnitTypes.Manager)==0)
                    {
                        resultsList.Items[e.Item].ImageIndex = LeaderImageIndex;
                        resultsList.Items[e.Item].Tag = UserType.Leader;
                    }
                }

                // When HasDuplicateListItem returns false the edit is cancelled and the entry is
                // removed from the list.
                if (!MailAddressHelper.HasDuplicateListItem(this.resultsList, resultsList.Items[e.Item]))
                {
                    MessageBox.Show(this, LanguageSettingRepository.Manager.GetMessage("ErrorProertyUserNotAdd"), LanguageSettingRepository.Manager.GetCaption("captionerSelect"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    e.CancelEdit = true;
                    resultsList.Items[e.Item].Remove();
                }
                else if (resultsList.Items[e.Item].ImageIndex == MailImageIndex || resultsList.Items[e.Item].ImageIndex == InvalidMailImageIndex)
                {
                    if (!MailAddressHelper.IsValidEmail(displayName))
                    {
                        MessageBox.Show(this, LanguageSettingRepository.Manager.GetMessage("ErrorListIsChoose"), LanguageSettingRepository.Manager.GetCaption("captionerSelect"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        // The invalid-mail icon is what later makes btnSelected_Click refuse to
                        // close.
                        resultsList.Items[e.Item].ImageIndex = InvalidMailImageIndex;
                        resultsList.Items[e.Item].ToolTipText = LanguageSettingRepository.Manager.GetMessage("ErrorListIsChoose");
                    }
                    else
                    {
                        resultsList.Items[e.Item].ImageIndex = MailImageIndex;
                        resultsList.Items[e.Item].ToolTipText = "";
                    }
                    e.CancelEdit = false;
                }
                else
                {
                    resultsList.Items[e.Item].Text = displayName;
                    e.CancelEdit = false;
                }
                // Both add buttons are enabled again after every processed edit.
                this.btnAdd50.Enabled = true;
                this.btnBro.Enabled = true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 窗体加载时设置焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjectPickerForm2_Load(object sender, EventArgs e)
        {
            this.Focus();
            // Focus lands on the directory browse button when the dialog opens.
            this.btnBro.Focus();
        }

        /// <summary>
        /// 添加一个新项并开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd50_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = string.Empty;
                lvItem.ImageIndex = MailImageIndex;
                lvItem.Tag = UserType.Mail;
                // The item must be in the list before BeginEdit can open its editor; the edit then
                // goes through resultsList_AfterLabelEdit, which validates it as a mail address.
                this.resultsList.Items.Add(lvItem);
                this.resultsList.Items[lvItem.Index].BeginEdit();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Source + " " + ex.Message + Environment.NewLine + "----------------------------" + Environment.NewLine + ex.StackTrace);
            }
        }

        /// <summary>
        /// 将以分隔符连接的文本拆分后添加到列表中。
        /// </summary>
        /// <param name="separator">分隔符。</param>
        /// <param name="text">要拆分的文本。</param>
        internal void AddItemsFromText(char separator, string text)
        {
            // Every piece between separators becomes an entry, including empty ones; for example
            // "a;b" with ';' gives two entries.
            string[] values = text.Split(new char[] { separator });
            foreach (string value in values)
            {
                UserType type = UserTypeHelper.FromPrefix(value);
                int imageIndex = MailImageIndex;
                // For leader and worker values the first character, taken as the type prefix, is
                // removed; mail values are kept whole, the reverse of the prefixing done in
                // btnSelected_Click.
                string itemText = type == UserType.Mail ? value : value.Remove(0, 1);
                // Types other than Leader and Worker keep the mail icon.
                switch (type)
                {
                    case UserType.Leader:
                        imageIndex = LeaderImageIndex;
                        break;
                    case UserType.Worker:
                        imageIndex = WorkerImageIndex;
                        break;
                }
                ListViewItem lItem = new ListViewItem();
                lItem.Text = itemText;
                lItem.ImageIndex = imageIndex;
                lItem.Tag = type;
                this.resultsList.Items.Add(lItem);
            }
        }

        #region 私有方法
        private string GetSearchResult(System.DirectoryServices.SearchResult result, string propertyName)
        {
            // Returns the first value of the property cast to string, or null when the property
            // has no values, which then matches no type in the caller.
            System.DirectoryServices.ResultPropertyValueCollection values = result.Properties[propertyName];
            return values.Count > 0 ? (string)values[0] : null;
        }

        /// <summary>
        /// Escapes the five characters that have meaning in an LDAP filter into backslash plus two
        /// hex digits, as in the LDAP string filter standard; for example "a*(b)" becomes
        /// "a\2a\28b\29". Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeLdapFilterValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    // Each character is handled once in a single pass, so the backslash added by
                    // an escape is never escaped again.
                    case '\\':
                        builder.Append(@"\5c");
                        break;
                    case '*':
                        builder.Append(@"\2a");
                        break;
                    case '(':
                        builder.Append(@"\28");
                        break;
                    case ')':
                        builder.Append(@"\29");
                        break;
                    case '\0':
                        builder.Append(@"\00");
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }
        #endregion
    }
}
