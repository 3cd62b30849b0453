using System;
using System.Windows.Controls;

namespace Common.Public.Interfaces
{
    public enum JumpPage
    {
        /// <summary>
        /// 单元板页面
        /// </summary>
        Moudule,
        /// <summary>
        /// 箱体配置子页面
        /// </summary>
        Cabinet,
        /// <summary>
        /// 发布
        /// </summary>
        Publish,
        /// <summary>
        /// 屏体配置子页面
        /// </summary>
        Screen
    }

    public interface IHaveChildPage
    {
        /// <summary>
        /// Tuple fields are positional: bool, then string, then target page. isClearAllBindings
        /// defaults to true when callers omit it.
        /// </summary>
        Tuple<bool, string, JumpPage> VerifyIsJump(bool isClearAllBindings = true);
        Action<UserControl> JumpChildPage { get; set; }

        /// <summary>
        /// Pairs with VerifyIsJump to discard pending changes on a page.
        /// </summary>
        void RevertChanges();
    }
}
