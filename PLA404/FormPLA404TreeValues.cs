/*
 * Hands each page-show request from the tree, with its hashtable, to the OnShowPla404Form
 * subscriber instead of showing a page itself.
 */
using System;
using System.Collections;
using PMS;
using PLA404Enum = PMS.PLA404Enum;

namespace PLA404
{
    /// <summary>
    /// The online pages of a PLA404.
    /// </summary>
    public class FormPLA404TreeValues : OnlinePageTree<PLA404Enum.ONLINE_PAGE>
    {
        public event Action<Hashtable> OnShowPla404Form;

        protected override void ShowPage(Hashtable ht)
        {
            // With no subscriber, nothing is shown.
            if (OnShowPla404Form != null)
                OnShowPla404Form(ht);
        }
    }
}
