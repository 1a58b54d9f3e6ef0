/*
 * A button that shows an open or save file dialog, chosen by Type, when clicked. The dialog is
 * pre-filled with Filename, and the picked path is reported through FilenameChosen. Each dialog is
 * created on first use with the current InitialDirectory, Filter and FilterIndex and is then
 * reused, so only FileName is refreshed on later clicks. A cancelled dialog raises nothing and
 * leaves Filename unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace lannera
{
    public class FileChooserButton : Button
    {
        public event FilenameChosenEvent FilenameChosen;
        public delegate void FilenameChosenEvent(string filename);
        public enum TypeEnum
        {
            OPEN,
            SAVE
        }  
        
        // The type of Button in terms of the dialog it displays
        private  TypeEnum _Type;        
        /// <summary>
        /// Selects which dialog a click shows. Any value other than OPEN or SAVE shows no dialog
        /// and raises nothing.
        /// </summary>
        public  TypeEnum Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        private  string _InitialDirectory;
        public  string InitialDirectory
        {
            get
            {
                return _InitialDirectory;
            }
            set
            {
                _InitialDirectory = value;
            }
        }

        /// <summary>
        /// Copied to a dialog only when that dialog is first created, so changes after the first
        /// click do not reach it.
        /// </summary>
        private string _Filter = "";
        public  string Filter 
        {
            get
            {
                return _Filter;
            }
            set
            {
                _Filter = value;
            }
        }
        private int FilterIndex;

        private string _Filename  = "";
        public string Filename 
        {
            get
            {
                return _Filename;
            }
            set
            {
                _Filename = value;
            }
        }



        // Dialogs
        OpenFileDialog openFileDialog;
        SaveFileDialog saveFileDialog;

        /// <summary>
        /// The field is still unset at this point, so InitialDirectory starts as
        /// Program.BaseDirectory unless a caller assigns it before the first click.
        /// </summary>
        public FileChooserButton()
        {
            // Main Init            
            InitializeComponent();           

            // Set Settings
            this.Image = Properties.Resources.rp_open_norm_161;
            this.Text = "";

            if (InitialDirectory == null)
            {
                InitialDirectory = Program.BaseDirectory;
            }

            this.Click += new EventHandler(FileChooserButton_Click);
            

        }

        /// <summary>
        /// filename stays null unless the user confirms the dialog with OK, so only a confirmed
        /// choice reaches the event.
        /// </summary>
        private void FileChooserButton_Click(object sender, EventArgs e)
        {
            string filename = null;

            if (Type == TypeEnum.OPEN)
            {
                if (openFileDialog == null)
                {
                    openFileDialog = new OpenFileDialog();
                    openFileDialog.InitialDirectory = InitialDirectory;
                    openFileDialog.Filter = Filter;
                    openFileDialog.FilterIndex = FilterIndex;
                    openFileDialog.RestoreDirectory = true;
                }

                // Set on every click so the dialog opens on the current Filename rather than the
                // file from its previous run.
                openFileDialog.FileName = Filename;                
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filename = openFileDialog.FileName;
                }                
            }
            else if (Type == TypeEnum.SAVE)
            {
                if (saveFileDialog == null)
                {
                    saveFileDialog = new SaveFileDialog();
                    saveFileDialog.InitialDirectory = InitialDirectory;
                    saveFileDialog.Filter = Filter;
                    saveFileDialog.FilterIndex = FilterIndex;
                    saveFileDialog.RestoreDirectory = true;
                }

                saveFileDialog.FileName = Filename;                
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filename = saveFileDialog.FileName;
                }
            }
            // Filename is updated only when a handler is attached. Without a subscriber the chosen
            // path is dropped, and the next click starts from the old Filename.
            if (filename != null)
            {
                if (FilenameChosen != null)
                {
                    Filename = filename;
                    FilenameChosen(filename);
                }
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is the container built in InitializeComponent and is disposed together
            // with the button.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }



        #endregion
    }
}
