/*
 * Base row model for rule lists: exposes a name with an image as a TextWithImage, and a Selected
 * flag that notifies bound views through INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Drawing;
using EvteTo.CustomControls.GridViewEx.Data;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules {
    public class BasePO : INotifyPropertyChanged {

        public event PropertyChangedEventHandler PropertyChanged;

        protected string mName;
        protected bool mSelected;
        protected Image mImage;

        public TextWithImage Name {
            // Builds a new TextWithImage on each read; changing mName or mImage raises no
            // notification.
            get { return new TextWithImage(mName, mImage); }
        }

        public bool Selected {
            get { return mSelected; }
            set {
                mSelected = value;
                // Raised even when the value is unchanged.
                RaisePropertyChanged("Selected");
            }
        }

        protected virtual void RaisePropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public BasePO() {
        }
    }
}
