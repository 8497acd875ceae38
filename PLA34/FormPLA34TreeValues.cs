using System;
using System.Collections;
using PMS;
using PLA34Enum = PMS.PLA34Enum;

namespace PLA34
{
    /// <summary>
    /// The online pages of a PLA34.
    /// </summary>
    public class FormPLA34TreeValues : OnlinePageTree<PLA34Enum.ONLINE_PAGE>
    {
        public event Action<Hashtable> OnShowPLA34form;

        protected override void ShowPage(Hashtable ht)
        {
            if (OnShowPLA34form != null)
                OnShowPLA34form(ht);
        }
    }
}
