/*
 * Pairs each plugin toolbar button's image and text with the Windows Forms button that the host
 * assigns later, and notifies activation at that moment. ToolbarButtonArrayImpl is a
 * CollectionBase store whose Add builds a ToolbarButtonImpl from a bitmap and text and returns it.
 */
using System;
using System.Collections;
using System.Drawing;
using EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
    using System.Windows.Forms;
    using ToolbarButton = EvteTo.VIClient.Plugins.ToolbarButton;

    #region ToolbarButtonImpl

    class ToolbarButtonImpl : ExtensionInternalImpl, ToolbarButton
    {

        #region Constructors

        public ToolbarButtonImpl(Bitmap image, string text)
        {
            mImage = image;
            mText = text;
        }
        #endregion

        #region Fields

        Image mImage;
        string mText;
        System.Windows.Forms.Button mButton;

        #endregion

        #region Properties

        public Button Button
        {
            get
            {
                return mButton;
            }
            set
            {
                mButton = value;
                // Assigning the button, even a null one, triggers activation, so the plugin is
                // told once the host control exists.
                NotifyActivation();
            }
        }

        public string Text
        {
            get
            {
                return mText;
            }
        }

        public Image Image
        {
            get
            {
                return mImage;
            }
        }

        #endregion
    }

    #endregion

    #region ToolbarButtonArrayImpl

    public class ToolbarButtonArrayImpl : CollectionBase, ToolbarButtonArray
    {

        public ToolbarButton this[int index]
        {
            get
            {
                return (ToolbarButton)List[index];
            }
            set
            {
                // An index equal to Count appends: for example, index 3 on a list of three buttons
                // adds a fourth. A larger index makes the CollectionBase insert throw
                // ArgumentOutOfRangeException.
                if (index >= List.Count)
                {
                    List.Insert(index, value);
                }
                else
                {
                    List[index] = value;
                }
            }
        }

        public ToolbarButton Add(Bitmap bmp, string text)
        {
            ToolbarButtonImpl button = new ToolbarButtonImpl(bmp, text);
            List.Add(button);
            return button;
        }

    }

    #endregion
}
