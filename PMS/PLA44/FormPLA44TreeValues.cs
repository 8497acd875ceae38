using System;
using System.Collections;

namespace PMS.PLA44
{
    /// <summary>
    /// The online pages of a PLA44.
    /// </summary>
    public class FormPLA44TreeValues : OnlinePageTree<PLA44Enum.ONLINE_PAGE>
    {
        public event Action<Hashtable> OnShowPla44Form;

        protected override void ShowPage(Hashtable ht)
        {
            if (OnShowPla44Form != null)
                OnShowPla44Form(ht);
        }
    }
}
