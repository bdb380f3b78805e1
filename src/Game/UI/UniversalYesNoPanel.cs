using UnityEngine;
using UnityEngine.Events;

namespace Game.UI
{
    public class UniversalYesNoPanel : MonoBehaviour
    {
        /// <summary>
        /// The panel woken last wins, because each Awake overwrites this field.
        /// </summary>
        public static UniversalYesNoPanel Instance;
        public string Header;
        public string Message;
        private UnityAction onYes;

        private void Awake()
        {
            Instance = this;
        }

        public void DisplayOffer(string header, string message, UnityAction onYes)
        {
            Header = header;
            Message = message;
            this.onYes = onYes;
            gameObject.SetActive(true);
        }

        public void DisplayOffer(string message, UnityAction onYes)
        {
            DisplayOffer(null, message, onYes);
        }

        public void Yes()
        {
            // Hidden before the callback runs, so onYes can open the panel again with a new offer.
            gameObject.SetActive(false);
            onYes();
        }

        public void No()
        {
            gameObject.SetActive(false);
        }
    }
}
