namespace lannera.Properties
{
    /// <summary>
    /// Typed access to the pictures and icons embedded as lannera.Properties.Resources
    /// (Resources.resx); each property loads a new object from the resource manager.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("lannera.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Basic_Splash_Screen
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Basic_Splash_Screen"); }
        }

        internal static System.Drawing.Bitmap downarrow_t
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("downarrow_t"); }
        }

        internal static System.Drawing.Bitmap goback_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goback_gray"); }
        }

        internal static System.Drawing.Bitmap goback_norm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goback_norm"); }
        }

        internal static System.Drawing.Bitmap goback_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goback_over"); }
        }

        internal static System.Drawing.Bitmap goforward_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goforward_gray"); }
        }

        internal static System.Drawing.Bitmap goforward_norm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goforward_norm"); }
        }

        internal static System.Drawing.Bitmap goforward_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("goforward_over"); }
        }

        internal static System.Drawing.Icon h_mob_prod_all
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("h_mob_prod_all"); }
        }

        internal static System.Drawing.Bitmap h_mob_prod_splash_about
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("h_mob_prod_splash_about"); }
        }

        internal static System.Drawing.Bitmap h_mob_prod_splash_about_eval
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("h_mob_prod_splash_about_eval"); }
        }

        internal static System.Drawing.Icon h_prod_all
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("h_prod_all"); }
        }

        internal static System.Drawing.Bitmap h_prod_splash_about
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("h_prod_splash_about"); }
        }

        internal static System.Drawing.Bitmap h_prod_splash_about_eval
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("h_prod_splash_about_eval"); }
        }

        internal static System.Drawing.Bitmap helixmobprod_horizbox1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("helixmobprod_horizbox1"); }
        }

        internal static System.Drawing.Bitmap lh_marker_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lh_marker_gray"); }
        }

        internal static System.Drawing.Bitmap lh_marker_norm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lh_marker_norm"); }
        }

        internal static System.Drawing.Bitmap lh_marker_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("lh_marker_over"); }
        }

        internal static System.Drawing.Bitmap next_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_gray"); }
        }

        internal static System.Drawing.Bitmap next_normal
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_normal"); }
        }

        internal static System.Drawing.Bitmap next_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("next_over"); }
        }

        internal static System.Drawing.Bitmap playback_bg_tile
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("playback_bg_tile"); }
        }

        internal static System.Drawing.Bitmap postthumb_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("postthumb_gray"); }
        }

        internal static System.Drawing.Bitmap postthumb_norm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("postthumb_norm"); }
        }

        internal static System.Drawing.Bitmap postthumb_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("postthumb_over"); }
        }

        internal static System.Drawing.Bitmap prev_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("prev_gray"); }
        }

        internal static System.Drawing.Bitmap prev_norm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("prev_norm"); }
        }

        internal static System.Drawing.Bitmap prev_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("prev_over"); }
        }

        internal static System.Drawing.Bitmap progress_bg_chunk
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("progress_bg_chunk"); }
        }

        internal static System.Drawing.Bitmap progress_bg_lh_endcap
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("progress_bg_lh_endcap"); }
        }

        internal static System.Drawing.Bitmap progress_bg_rh_endcap
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("progress_bg_rh_endcap"); }
        }

        internal static System.Drawing.Bitmap progress_lime_chunk
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("progress_lime_chunk"); }
        }

        internal static System.Drawing.Icon real_prod_app_all
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("real_prod_app_all"); }
        }

        internal static System.Drawing.Bitmap real_prod_splash_about
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("real_prod_splash_about"); }
        }

        internal static System.Drawing.Bitmap rh_marker_gray
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rh_marker_gray"); }
        }

        internal static System.Drawing.Bitmap rh_marker_norm
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rh_marker_norm"); }
        }

        internal static System.Drawing.Bitmap rh_marker_over
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rh_marker_over"); }
        }

        internal static System.Drawing.Bitmap rightarrow_t
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rightarrow_t"); }
        }

        internal static System.Drawing.Bitmap rp_cancel_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_cancel_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_delete_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_delete_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_delete_norm_161
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_delete_norm_161"); }
        }

        internal static System.Drawing.Bitmap rp_delete_norm_162
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_delete_norm_162"); }
        }

        internal static System.Drawing.Bitmap rp_dup_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_dup_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_help_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_help_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_help_norm_163
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_help_norm_163"); }
        }

        internal static System.Drawing.Bitmap rp_new_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_new_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_open_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_open_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_open_norm_161
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_open_norm_161"); }
        }

        internal static System.Drawing.Bitmap rp_open_norm_162
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_open_norm_162"); }
        }

        internal static System.Drawing.Bitmap rp_open_norm_163
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_open_norm_163"); }
        }

        internal static System.Drawing.Bitmap rp_save_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_save_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_saveas_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_saveas_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_saveas_norm_162
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_saveas_norm_162"); }
        }

        internal static System.Drawing.Bitmap rp_saveas_norm_163
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_saveas_norm_163"); }
        }

        internal static System.Drawing.Bitmap rp_sound_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_sound_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_start_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_start_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_stop_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_stop_norm_16"); }
        }

        internal static System.Drawing.Bitmap rp_vid_norm_16
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("rp_vid_norm_16"); }
        }
    }
}
