/*
 * Provides a console scope node whose actions pane offers a connect command. Its single child is
 * either the rule list or a message node, chosen by the constructor flag. The connect command
 * opens a login dialog, and only an OK result swaps the child for the rule list, so a cancelled
 * login keeps the current child. Failures in either step are logged with their message, source and
 * stack trace and are not rethrown.
 */
using Microsoft.ManagementConsole;
using System;
using LordeTro.Shared.Infrastructure;

namespace App.Licensing
{
    /// <summary>
    /// 中转规则
    /// </summary>
    internal sealed class TransportScopeNode : ScopeNode
    {
        internal TransportScopeNode(bool isEnabled)
        {
            try
            {
                #region 新建菜单
                // The menu text is also used as the action tag, and OnSyncAction compares against
                // it to recognise this command. The value -1 is passed as the image index.
                ActionsPaneItems.Add(new SyncAction(Resource.ConnectToServerMenu, Resource.ConnectToServerDescription, -1, Resource.ConnectToServerMenu));
                ActionsPaneItems.Add(new ActionSeparator());
                #endregion

                Children.Clear();

                #region 添加子节点
                if (isEnabled)
                {
                    Children.Add(new RulesScopeNode());
                }
                else
                {
                    Children.Add(new MessageScopeNode());
                }
                #endregion
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(string.Concat(new string[] { EncodedStringTable.ReadString(1903), ex.Message, EncodedStringTable.ReadString(1893), ex.Source, EncodedStringTable.ReadString(1898), ex.StackTrace }));
            }
        }

        protected override void OnSyncAction(SyncAction action, SyncStatus status)
        {
            try
            {
                if (action.Tag != null)
                {
                    if (string.Equals(action.Tag.ToString(), Resource.ConnectToServerMenu))
                    {
                        LoginForm loginForm = new LoginForm();
                        if (SnapIn.Console.ShowDialog(loginForm) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Clearing first keeps exactly one child, even when the rule list is
                            // already shown.
                            Children.Clear();
                            Children.Add(new RulesScopeNode());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(string.Concat(new string[] { EncodedStringTable.ReadString(1840), ex.Message, EncodedStringTable.ReadString(1893), ex.Source, EncodedStringTable.ReadString(1898), ex.StackTrace }));
            }
        }
    }
}
