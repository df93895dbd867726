/*
 * Shows back, play, stop and forward buttons and turns each click into a ControlClicked event that
 * carries the button and its PlaybackCommand. SetNavigationPosition enables or disables the
 * buttons for the start, middle or end of a replay, then gives each button its picture. Images 0
 * to 3 are the enabled pictures for back, play, stop and forward, and images 4 to 7 are the
 * disabled ones in the same order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GUIComponents
{
	/// <summary>
	/// Back, play, stop and forward buttons for replaying hands.
	/// </summary>
	public class PlaybackControl : System.Windows.Forms.UserControl
	{
        public enum PlaybackCommand { Back, Play, Stop, Forward }
        public enum PlaybackPosition { Start, Middle, End  }

        /// <summary>
        /// The sender passed to handlers is the button that was clicked, not this control.
        /// </summary>
        public delegate void ControlClickedHandler(object sender, PlaybackCommand command);
        [Description("Occurs when the user clicks a particular control.")]
        [Category("Action")]
        public event ControlClickedHandler ControlClicked;

		private System.Windows.Forms.ImageList ctrlImageList;
		private System.ComponentModel.IContainer components;
		private ShapedButton btnStop;
		private ShapedButton btnPlay;
        private ShapedButton btnBack;
        private ShapedButton btnForward;
	
        public PlaybackControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
            // These must run after InitializeComponent, because that is where the image list is
            // filled and the buttons are created.
            this.btnBack.BackgroundImage = ctrlImageList.Images[0];
            this.btnPlay.BackgroundImage = ctrlImageList.Images[1];
            this.btnStop.BackgroundImage = ctrlImageList.Images[2];
            this.btnForward.BackgroundImage = ctrlImageList.Images[3];
		}
        
        /// <summary>
        /// Each click handler does nothing when no one has subscribed, and passes its own button as
        /// the sender.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (ControlClicked != null)
            {
                this.ControlClicked(this.btnBack, PlaybackCommand.Back);
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (ControlClicked != null)
            {
                this.ControlClicked(this.btnPlay, PlaybackCommand.Play);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (ControlClicked != null)
            {
                this.ControlClicked(this.btnStop, PlaybackCommand.Stop);
            }
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            if (ControlClicked != null)
            {
                this.ControlClicked(this.btnForward, PlaybackCommand.Forward);
            }
        }

        /// <summary>
        /// End disables forward and play, Start disables back, and Middle enables all three. Stop's
        /// Enabled state is never changed here.
        /// </summary>
        public void SetNavigationPosition(PlaybackPosition position)
        {
            if (position == PlaybackPosition.End)
            {
                this.btnForward.Enabled = false;
                this.btnPlay.Enabled = false;
                this.btnBack.Enabled = true;
            }
            else if (position == PlaybackPosition.Start)
            {
                this.btnForward.Enabled = true;
                this.btnPlay.Enabled = true;
                this.btnBack.Enabled = false;
            }
            else
            {
                this.btnForward.Enabled = true;
                this.btnPlay.Enabled = true;
                this.btnBack.Enabled = true;
            }
            
            // A disabled button uses the image four places after its enabled one. For example,
            // back gets image 0 in the middle of a replay and image 4 at the start.
            if (this.btnBack.Enabled)
            {
                this.btnBack.BackgroundImage = ctrlImageList.Images[0];
            }
            else
            {
                this.btnBack.BackgroundImage = ctrlImageList.Images[4];
            }
            if (this.btnPlay.Enabled)
            {
                this.btnPlay.BackgroundImage = ctrlImageList.Images[1];
            }
            else
            {
                this.btnPlay.BackgroundImage = ctrlImageList.Images[5];
            }
            // Stop's picture follows whatever Enabled state it already has, because this method
            // does not change it.
            if (this.btnStop.Enabled)
            {
                this.btnStop.BackgroundImage = ctrlImageList.Images[2];
            }
            else
            {
                this.btnStop.BackgroundImage = ctrlImageList.Images[6];
            }
            if (this.btnForward.Enabled)
            {
                this.btnForward.BackgroundImage = ctrlImageList.Images[3];
            }
            else
            {
                this.btnForward.BackgroundImage = ctrlImageList.Images[7];
            }  
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container owns the image list, so disposing the container releases it
			// too.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackControl));
			this.ctrlImageList = new System.Windows.Forms.ImageList(this.components);
			this.btnForward = new ShapedButton();
			this.btnBack = new ShapedButton();
			this.btnPlay = new ShapedButton();
			this.btnStop = new ShapedButton();
			this.SuspendLayout();
			// 
			// ctrlImageList
			// 
			this.ctrlImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ctrlImageList.ImageStream")));
			this.ctrlImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.ctrlImageList.Images.SetKeyName(0, "media_seek_backward.ico");
			this.ctrlImageList.Images.SetKeyName(1, "media_playback_start.ico");
			this.ctrlImageList.Images.SetKeyName(2, "media_playback_stop.ico");
			this.ctrlImageList.Images.SetKeyName(3, "media_seek_forward.ico");
			this.ctrlImageList.Images.SetKeyName(4, "media_seek_backward_disabled.ico");
			this.ctrlImageList.Images.SetKeyName(5, "media_playback_start_disabled.ico");
			this.ctrlImageList.Images.SetKeyName(6, "media_playback_stop_disabled.ico");
			this.ctrlImageList.Images.SetKeyName(7, "media_seek_forward_disabled.ico");
			// 
			// btnForward
			// 
			this.btnForward.BackColor = System.Drawing.Color.Transparent;
			this.btnForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnForward.Location = new System.Drawing.Point(202, 1);
			this.btnForward.Name = "btnForward";
			this.btnForward.Size = new System.Drawing.Size(48, 48);
			this.btnForward.TabIndex = 3;
			this.btnForward.UseVisualStyleBackColor = false;
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			// 
			// btnBack
			// 
			this.btnBack.BackColor = System.Drawing.Color.Transparent;
			this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnBack.Location = new System.Drawing.Point(40, 1);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(48, 48);
			this.btnBack.TabIndex = 2;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnPlay
			// 
			this.btnPlay.BackColor = System.Drawing.Color.Transparent;
			this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnPlay.Location = new System.Drawing.Point(94, 1);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(48, 48);
			this.btnPlay.TabIndex = 1;
			this.btnPlay.UseVisualStyleBackColor = false;
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.Transparent;
			this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnStop.Location = new System.Drawing.Point(148, 1);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(48, 48);
			this.btnStop.TabIndex = 0;
			this.btnStop.UseVisualStyleBackColor = false;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// PlaybackControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Controls.Add(this.btnForward);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.btnStop);
			this.Name = "PlaybackControl";
			this.Size = new System.Drawing.Size(290, 51);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
