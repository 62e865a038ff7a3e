/*
 * Loads the images used by the custom controls from resources embedded in the assembly that holds
 * ImageHelper, and keeps each one in a static field so every caller shares one Bitmap or Icon per
 * resource. Each static property checks its field, builds the object on first read from
 * GetExecutingType and a resource path, stores it, and returns the stored object on later reads.
 * Dispose on any ImageHelper instance passes every static Bitmap and Icon field to ReleaseImage,
 * which disposes loaded images and resets the fields to null so the next read loads them again.
 * SearchingIcons and ConnectingIcons build ordered Icon lists for animations, and ImagesAreSame
 * compares two images by hashing their encoded bytes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Security.Cryptography;

namespace Intel.Mobile.WiMAXCU.UI.CustomControls
{
    /// <summary>
    /// Helper class to deal with Images easilly.
    /// </summary>
    public class ImageHelper : IDisposable
    {
        #region Image Definitions

        /// <summary>
        /// ImageHelper keeps every image in a static field that starts null and is filled the first
        /// time its property is read. After that the same object is returned for the rest of the
        /// process, so one copy is shared by every control that reads the property. This field
        /// holds the Type that all resource lookups are resolved against.
        /// </summary>
        private static Type _type;
        /// <summary>
        /// Tracks disposal for this instance only, while the images it releases are static and
        /// shared by all instances.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Each image field below has a property that fills it on first read. The field stays null
        /// until then.
        /// </summary>
        private static Bitmap _btn_caret_left_gry;
        /// <summary>
        /// Each state of a control image is a separate file with its own field: the plain image
        /// plus the _dn, _roll and _tab forms. Showing the pressed look therefore means reading a
        /// different property and drawing a different cached Bitmap. No state is derived at run
        /// time from another by recolouring or copying pixels, so a new state needs a new embedded
        /// file, a new field, a new property and a new ReleaseImage call.
        /// </summary>
        private static Bitmap _btn_caret_left_gry_dn;
        /// <summary>
        /// The _dn_tab and _roll_tab fields combine two suffixes but still map to one file each,
        /// such as btn_caret_left_gry_dn_tab.png. They are not composed from the _dn and _tab
        /// images, so reading one of them loads nothing else and leaves the other caret fields null
        /// until their own properties are read.
        /// </summary>
        private static Bitmap _btn_caret_left_gry_dn_tab;
        private static Bitmap _btn_caret_left_gry_roll;
        private static Bitmap _btn_caret_left_gry_roll_tab;
        private static Bitmap _btn_caret_left_gry_tab;
        /// <summary>
        /// The _na field drops the gry part that every other left caret name carries, so its
        /// property loads btn_caret_left_na.png rather than a gry-based name. When adding a state,
        /// copy the file name from the embedded resource itself instead of building it from the
        /// neighbouring field names, or the constructor will look for a resource that does not
        /// exist.
        /// </summary>
        private static Bitmap _btn_caret_left_na;

        /// <summary>
        /// Seven left double-caret fields follow the single-caret suffix set one for one: gry,
        /// gry_dn, gry_dn_tab, gry_roll, gry_roll_tab, gry_tab and na. The field names use dbl with
        /// underscores on both sides, so the field name alone is not a reliable guide to the
        /// resource name its property loads.
        /// </summary>
        private static Bitmap _btn_caret_left_dbl_gry;
        private static Bitmap _btn_caret_left_dbl_gry_dn;
        private static Bitmap _btn_caret_left_dbl_gry_dn_tab;
        private static Bitmap _btn_caret_left_dbl_gry_roll;
        private static Bitmap _btn_caret_left_dbl_gry_roll_tab;
        private static Bitmap _btn_caret_left_dbl_gry_tab;
        private static Bitmap _btn_caret_left_dbl_na;

        /// <summary>
        /// The right single-caret group holds the same seven suffixes as the left group. The
        /// Dispose block walks the caret groups in this same order, so keeping the two lists in
        /// step makes it easy to confirm that a newly added field also has its ReleaseImage call;
        /// without that call, Dispose would leave the image loaded.
        /// </summary>
        private static Bitmap _btn_caret_right_gry;
        private static Bitmap _btn_caret_right_gry_dn;
        private static Bitmap _btn_caret_right_gry_dn_tab;
        private static Bitmap _btn_caret_right_gry_roll;
        private static Bitmap _btn_caret_right_gry_roll_tab;
        private static Bitmap _btn_caret_right_gry_tab;
        private static Bitmap _btn_caret_right_na;

        /// <summary>
        /// The right double-caret fields close the caret set, giving 28 caret fields in four groups
        /// of seven: left, left double, right and right double, each with gry, gry_dn, gry_dn_tab,
        /// gry_roll, gry_roll_tab, gry_tab and na.
        /// </summary>
        private static Bitmap _btn_caret_right_dbl_gry;
        private static Bitmap _btn_caret_right_dbl_gry_dn;
        private static Bitmap _btn_caret_right_dbl_gry_dn_tab;
        private static Bitmap _btn_caret_right_dbl_gry_roll;
        private static Bitmap _btn_caret_right_dbl_gry_roll_tab;
        private static Bitmap _btn_caret_right_dbl_gry_tab;
        private static Bitmap _btn_caret_right_dbl_na;

        /// <summary>
        /// In the arrow groups the _na field comes first and the plain image second, the reverse of
        /// the caret groups where _na is last. Declaration order has no effect on loading, because
        /// each field is filled only by its own property; it matters only for matching this list
        /// against the Dispose block.
        /// </summary>
        private static Bitmap _btn_arrow_up_na;
        private static Bitmap _btn_arrow_up;
        private static Bitmap _btn_arrow_up_tab;
        private static Bitmap _btn_arrow_up_dn;
        private static Bitmap _btn_arrow_up_dn_tab;
        private static Bitmap _btn_arrow_up_roll;
        private static Bitmap _btn_arrow_up_roll_tab;
        /// <summary>
        /// The seven down arrow fields mirror the seven up arrow fields suffix for suffix, so there
        /// are 14 arrow images in all. Unlike the carets, none of the arrow names contains a gry
        /// part, and all of them load from the ArrowButtons folder.
        /// </summary>
        private static Bitmap _btn_arrow_down_na;
        private static Bitmap _btn_arrow_down;
        private static Bitmap _btn_arrow_down_tab;
        private static Bitmap _btn_arrow_down_dn;
        private static Bitmap _btn_arrow_down_dn_tab;
        private static Bitmap _btn_arrow_down_roll;
        private static Bitmap _btn_arrow_down_roll_tab;

        /// <summary>
        /// Only three help images exist: plain, _roll and _na. There is no _dn and no _tab file for
        /// the help button, so a caller that wants a pressed or tab-focused help look has no
        /// dedicated image in this class and must choose one of these three.
        /// </summary>
        private static Bitmap _btn_help;
        private static Bitmap _btn_help_roll;
        private static Bitmap _btn_help_na;

        /// <summary>
        /// The eight checkbox fields are two checked states, empty and full, times four looks:
        /// plain, _na, _roll and _dn. Choosing the right property therefore needs both the checked
        /// value and the interaction state; for example, a full box in the pressed look is
        /// BtnCheckboxFullDn, not BtnCheckboxEmptyDn.
        /// </summary>
        private static Bitmap _btn_checkbox_empty;
        private static Bitmap _btn_checkbox_full;
        private static Bitmap _btn_checkbox_empty_na;
        private static Bitmap _btn_checkbox_empty_roll;
        private static Bitmap _btn_checkbox_empty_dn;
        private static Bitmap _btn_checkbox_full_na;
        private static Bitmap _btn_checkbox_full_roll;
        private static Bitmap _btn_checkbox_full_dn;

        /// <summary>
        /// The combo box has a single image with no state variants, so whatever state a caller is
        /// drawing, BtnCombobox returns the same cached Bitmap.
        /// </summary>
        private static Bitmap _btn_combobox;

        /// <summary>
        /// _btn_radio_full is declared here, apart from the other radio fields. There are eight
        /// radio fields in all, matching the checkbox pattern of empty and full, each in plain,
        /// _na, _roll and _dn forms; the other seven are declared in the mixed group below, and all
        /// eight load from the RadioButtons folder.
        /// </summary>
        private static Bitmap _btn_radio_full;

        /// <summary>
        /// _btn_config_right_roll is the first of 14 config fields: seven for the right piece and
        /// seven for the pixel piece, each in plain, _roll, _roll_tab, _tab, pressed, pressed _tab
        /// and _na forms. The other 13 are declared in the mixed group below, and every one loads
        /// from the MediaButtons folder.
        /// </summary>
        private static Bitmap _btn_config_right_roll;

        /// <summary>
        /// The tray and status images are System.Drawing.Icon objects built from .ico resources,
        /// not bitmaps. They are released in the same Dispose block as the bitmaps.
        /// </summary>
        private static Icon _wimax_not_available;
        /// <summary>
        /// The four signal fields are filled independently of each other. Reading WiMAXSignal2
        /// loads only wimax_16_signal_2.ico; the fields for levels 0, 1 and 3 stay null until their
        /// own properties are read, and Dispose skips any that were never loaded.
        /// </summary>
        private static Icon _wimax_signal_0;
        private static Icon _wimax_signal_1;
        private static Icon _wimax_signal_2;
        private static Icon _wimax_signal_3;

        /// <summary>
        /// _checkmark_icon and _arrow_icon are Bitmaps built from PNG files despite the _icon
        /// suffix. They can be used where an Image is expected, such as Graphics.DrawImage, but not
        /// where a System.Drawing.Icon is required; the Icon-typed fields are the ones loaded from
        /// .ico files.
        /// </summary>
        private static Bitmap _checkmark_icon;
        private static Bitmap _arrow_icon;

        /// <summary>
        /// The fields from here to the alert frame group follow no folder or type order: window
        /// frame pieces, list header pieces, wired, radio, config, minimize and close buttons, and
        /// several Icons are interleaved. The Dispose block releases them in exactly this
        /// declaration order, which makes it straightforward to check that each field has its
        /// ReleaseImage call.
        /// </summary>
        private static Bitmap _frame_left_pixel;
        private static Bitmap _btn_wired_left_tab;
        private static Bitmap _colsort_selected_left_roll;
        private static Bitmap _colsort_standard_pixel;
        private static Bitmap _colsort_arrow_up;
        private static Bitmap _btn_config_right_roll_tab;
        private static Bitmap _frame_bottom_right_corner;
        /// <summary>
        /// _wimax_16_application is a Bitmap decoded from a GIF file, while the application images
        /// declared a few lines below are Icon fields filled from .ico files. The two kinds are
        /// different types, so one cannot be handed where the other is expected without a
        /// conversion.
        /// </summary>
        private static Bitmap _wimax_16_application;
        private static Bitmap _btn_radio_empty_dn;
        /// <summary>
        /// _wimax_off, _wimax_app, _wimax_app_tasktray, _wimax_problem and _wimax_available are
        /// Icon fields scattered among the Bitmaps. ReleaseImage accepts both types in the same
        /// call pattern because its generic constraint only asks for a class that implements
        /// IDisposable, which both Bitmap and Icon do.
        /// </summary>
        private static Icon _wimax_off;
        private static Icon _wimax_app;
        private static Icon _wimax_app_tasktray;
        private static Bitmap _colsort_standard_pixel_roll;
        private static Bitmap _btn_wired_left_dn;
        private static Bitmap _btn_minimize_roll;
        private static Bitmap _colsort_divider;
        private static Bitmap _btn_close_roll;
        /// <summary>
        /// The alert close fields load from the NotifyIconAlert folder, while _btn_close_roll and
        /// its partners load from the Window folder. The two sets never share an object, so
        /// disposing or replacing an image in one set leaves the matching image in the other set
        /// untouched.
        /// </summary>
        private static Bitmap _alert_btn_close_roll;
        private static Bitmap _btn_wired_left;
        private static Bitmap _colsort_standard_left_roll;
        private static Bitmap _btn_wired_left_na;
        private static Bitmap _colsort_selected_pixel;
        private static Bitmap _btn_wired_left_roll_tab;
        private static Bitmap _btn_radio_empty_na;
        private static Bitmap _btn_config_right;
        /// <summary>
        /// _circle_right and _circle_left load from the Buttons folder, the same folder that holds
        /// the three help images, rather than from any folder of their own.
        /// </summary>
        private static Bitmap _circle_right;
        private static Bitmap _colsort_standard_right_roll;
        private static Bitmap _btn_minimize;
        /// <summary>
        /// The config pixel fields carry the same set of forms as the config right fields, except
        /// for the spelling of the pressed state: the pixel piece uses _dn, as in
        /// _btn_config_pixel_dn, while the right piece uses _down, as in _btn_config_right_down.
        /// Each property's string follows its own spelling.
        /// </summary>
        private static Bitmap _btn_config_pixel_roll_tab;
        private static Icon _wimax_problem;
        private static Bitmap _btn_config_right_tab;
        private static Bitmap _btn_config_pixel_dn_tab;
        private static Bitmap _colsort_selected_down_right;
        private static Bitmap _colsort_standard_right_down;
        /// <summary>
        /// The list header sort pieces spell the pressed state _down, and the two sets place it
        /// differently: the standard set puts it after the side, as in colsort_standard_left_down,
        /// while the selected set puts it before, as in colsort_selected_down_left. The pixel
        /// pieces put it last in both sets.
        /// </summary>
        private static Bitmap _colsort_standard_pixel_down;
        private static Bitmap _colsort_selected_right_roll;
        private static Bitmap _colsort_selected_left;
        private static Bitmap _btn_radio_empty;
        private static Bitmap _colsort_selected_down_left;
        private static Bitmap _frame_top_left_corner;
        private static Bitmap _frame_bottom_pixel;
        private static Bitmap _btn_wired_left_dn_tab;
        private static Bitmap _colsort_arrow_down;
        private static Bitmap _btn_radio_full_dn;
        private static Icon _wimax_available;
        private static Bitmap _frame_bottom_left_corner;
        private static Bitmap _btn_config_pixel_na;
        private static Bitmap _btn_radio_empty_roll;
        private static Bitmap _btn_config_right_down;
        private static Bitmap _btn_wired_left_roll;
        private static Bitmap _btn_config_pixel_tab;
        private static Bitmap _colsort_standard_left_down;
        private static Bitmap _colsort_selected_pixel_roll;
        private static Bitmap _colsort_standard_right;
        /// <summary>
        /// _nc_divider_pixel loads from the Window folder, not from the ListBox folder that holds
        /// _colsort_divider, so the two dividers are separate images with separate fields and
        /// separate ReleaseImage calls.
        /// </summary>
        private static Bitmap _nc_divider_pixel;
        private static Bitmap _circle_left;
        private static Bitmap _btn_config_right_na;
        private static Bitmap _colsort_selected_pixel_down;
        private static Bitmap _btn_close;
        private static Bitmap _alert_btn_close;
        private static Bitmap _btn_close_dn;
        private static Bitmap _alert_btn_close_dn;
        private static Bitmap _btn_config_pixel;
        private static Bitmap _frame_top_right_corner;
        private static Bitmap _btn_config_right_down_tab;
        private static Bitmap _btn_radio_full_na;
        private static Bitmap _btn_minimize_dn;
        private static Bitmap _frame_right_pixel;
        private static Bitmap _colsort_selected_right;
        private static Bitmap _frame_top_pixel;
        private static Bitmap _btn_config_pixel_dn;
        private static Bitmap _colsort_standard_left;
        private static Bitmap _btn_radio_full_roll;
        private static Bitmap _btn_config_pixel_roll;

        /// <summary>
        /// The eight alert frame fields hold four corners and four edge strips, the same set as the
        /// eight window frame fields above. Each alert field gets its own object even though its
        /// file name matches a window frame file, because the folder segment in the resource name
        /// differs.
        /// </summary>
        private static Bitmap _alertframe_bottom_left_corner;
        private static Bitmap _alertframe_bottom_right_corner;
        private static Bitmap _alertframe_right_pixel;
        private static Bitmap _alertframe_bottom_pixel;
        private static Bitmap _alertframe_left_pixel;
        private static Bitmap _alertframe_top_left_corner;
        private static Bitmap _alertframe_top_pixel;
        private static Bitmap _alertframe_top_right_corner;


        /// <summary>
        /// The 76 push button fields are three colours (red, grn, blue) times four pieces (left,
        /// mid, pixel, right) times six forms (plain, _dn, _dn_tab, _roll, _roll_tab, _tab), which
        /// is 72, plus the four greyd chr_lan pieces. Their declaration order mixes colours and
        /// pieces freely; the Dispose block follows the same order.
        /// </summary>
        private static Bitmap _btn_red_right_gry_roll_tab;
        private static Bitmap _btn_blue_mid_gry_roll;
        private static Bitmap _btn_red_pixel_gry;
        private static Bitmap _btn_blue_mid_gry_tab;
        private static Bitmap _btn_red_right_gry_dn;
        private static Bitmap _btn_blue_left_gry_tab;
        /// <summary>
        /// The greyd chr_lan fields have no gry part and no state suffix. Each of the four pieces
        /// therefore has exactly one image for every state, unlike the coloured pieces, which have
        /// six forms each.
        /// </summary>
        private static Bitmap _btn_greyd_left_chr_lan;
        private static Bitmap _btn_red_left_gry_dn;
        private static Bitmap _btn_blue_left_gry_roll;
        private static Bitmap _btn_grn_mid_gry_roll_tab;
        private static Bitmap _btn_grn_mid_gry_tab;
        private static Bitmap _btn_red_left_gry;
        private static Bitmap _btn_grn_right_gry_dn;
        private static Bitmap _btn_grn_left_gry;
        private static Bitmap _btn_red_pixel_gry_dn;
        private static Bitmap _btn_red_pixel_gry_dn_tab;
        private static Bitmap _btn_red_mid_gry_tab;
        private static Bitmap _btn_greyd_mid_chr_lan;
        private static Bitmap _btn_blue_pixel_gry_dn;
        private static Bitmap _btn_grn_pixel_gry_roll_tab;
        private static Bitmap _btn_blue_left_gry;
        private static Bitmap _btn_red_mid_gry_roll;
        private static Bitmap _btn_blue_pixel_gry_roll_tab;
        private static Bitmap _btn_grn_right_gry_roll_tab;
        private static Bitmap _btn_blue_right_gry;
        private static Bitmap _btn_red_right_gry_tab;
        private static Bitmap _btn_red_left_gry_roll_tab;
        private static Bitmap _btn_blue_mid_gry;
        private static Bitmap _btn_red_pixel_gry_roll_tab;
        private static Bitmap _btn_red_mid_gry_dn;
        private static Bitmap _btn_blue_pixel_gry_dn_tab;
        private static Bitmap _btn_grn_right_gry;
        private static Bitmap _btn_blue_left_gry_dn;
        private static Bitmap _btn_blue_right_gry_roll_tab;
        private static Bitmap _btn_grn_pixel_gry;
        private static Bitmap _btn_blue_left_gry_roll_tab;
        private static Bitmap _btn_red_mid_gry;
        private static Bitmap _btn_grn_mid_gry;
        private static Bitmap _btn_blue_right_gry_tab;
        private static Bitmap _btn_blue_pixel_gry_roll;
        private static Bitmap _btn_blue_mid_gry_dn_tab;
        private static Bitmap _btn_grn_mid_gry_dn_tab;
        private static Bitmap _btn_red_mid_gry_dn_tab;
        private static Bitmap _btn_grn_left_gry_roll_tab;
        private static Bitmap _btn_red_left_gry_tab;
        private static Bitmap _btn_blue_left_gry_dn_tab;
        private static Bitmap _btn_grn_left_gry_tab;
        private static Bitmap _btn_blue_right_gry_dn_tab;
        private static Bitmap _btn_grn_left_gry_dn_tab;
        private static Bitmap _btn_red_pixel_gry_roll;
        private static Bitmap _btn_grn_mid_gry_roll;
        private static Bitmap _btn_grn_mid_gry_dn;
        private static Bitmap _btn_blue_mid_gry_roll_tab;
        private static Bitmap _btn_blue_pixel_gry_tab;
        private static Bitmap _btn_blue_pixel_gry;
        private static Bitmap _btn_blue_mid_gry_dn;
        private static Bitmap _btn_grn_left_gry_dn;
        private static Bitmap _btn_grn_pixel_gry_tab;
        private static Bitmap _btn_red_left_gry_dn_tab;
        private static Bitmap _btn_red_left_gry_roll;
        private static Bitmap _btn_greyd_right_chr_lan;
        private static Bitmap _btn_red_pixel_gry_tab;
        private static Bitmap _btn_blue_right_gry_dn;
        private static Bitmap _btn_greyd_pixel_chr_lan;
        private static Bitmap _btn_grn_right_gry_tab;
        private static Bitmap _btn_grn_left_gry_roll;
        private static Bitmap _btn_blue_right_gry_roll;
        private static Bitmap _btn_red_mid_gry_roll_tab;
        private static Bitmap _btn_red_right_gry;
        private static Bitmap _btn_grn_pixel_gry_dn_tab;
        private static Bitmap _btn_grn_right_gry_roll;
        private static Bitmap _btn_grn_right_gry_dn_tab;
        private static Bitmap _btn_grn_pixel_gry_roll;
        private static Bitmap _btn_red_right_gry_dn_tab;
        private static Bitmap _btn_grn_pixel_gry_dn;
        private static Bitmap _btn_red_right_gry_roll;


        /// <summary>
        /// The expanded and contracted corner groups have three forms each: plain, _dn and _roll.
        /// There is no _na or _tab form for either, so only these six corner images exist, all
        /// loaded from the Window folder.
        /// </summary>
        private static Bitmap _btn_expanded_corner;
        private static Bitmap _btn_expanded_corner_dn;
        private static Bitmap _btn_expanded_corner_roll;

        private static Bitmap _btn_contracted_corner;
        private static Bitmap _btn_contracted_corner_dn;
        private static Bitmap _btn_contracted_corner_roll;

        /// <summary>
        /// The two chrome backgrounds are whole images rather than pieces, one with a separator and
        /// one without, as their file names say. Their file names are capitalised, unlike the
        /// lower-case names used by almost every other resource here.
        /// </summary>
        private static Bitmap _chrome_background;
        private static Bitmap _chrome_noseparator_background;

        /// <summary>
        /// The 31 tab fields cover five pieces. Left round, pixel and right round have seven forms
        /// each: dn, na, roll_dn, roll_up, selected, selected_tab and up. Left square and right
        /// square have five, with no selected forms, so a square piece has no selected image of its
        /// own.
        /// </summary>
        private static Bitmap _tab_left_round_dn;
        private static Bitmap _tab_left_round_na;
        private static Bitmap _tab_left_round_roll_dn;
        private static Bitmap _tab_left_round_roll_up;
        private static Bitmap _tab_left_round_selected;
        private static Bitmap _tab_left_round_selected_tab;
        private static Bitmap _tab_left_round_up;
        private static Bitmap _tab_left_square_dn;
        private static Bitmap _tab_left_square_na;
        private static Bitmap _tab_left_square_roll_dn;
        private static Bitmap _tab_left_square_roll_up;
        private static Bitmap _tab_left_square_up;
        private static Bitmap _tab_pixel_dn;
        private static Bitmap _tab_pixel_na;
        private static Bitmap _tab_pixel_roll_dn;
        private static Bitmap _tab_pixel_roll_up;
        private static Bitmap _tab_pixel_selected;
        private static Bitmap _tab_pixel_selected_tab;
        private static Bitmap _tab_pixel_up;
        private static Bitmap _tab_right_round_dn;
        private static Bitmap _tab_right_round_na;
        private static Bitmap _tab_right_round_roll_dn;
        private static Bitmap _tab_right_round_roll_up;
        private static Bitmap _tab_right_round_selected;
        private static Bitmap _tab_right_round_selected_tab;
        private static Bitmap _tab_right_round_up;
        private static Bitmap _tab_right_square_dn;
        private static Bitmap _tab_right_square_na;
        private static Bitmap _tab_right_square_roll_dn;
        private static Bitmap _tab_right_square_roll_up;
        private static Bitmap _tab_right_square_up;

        /// <summary>
        /// The logo field is the only image loaded from the Logos folder, and it has no state
        /// variants.
        /// </summary>
        private static Bitmap _intel_logo;

        /// <summary>
        /// _wimax_icon_and_title is a single Bitmap loaded from the Window folder; nothing in this
        /// class splits it into separate icon and title images.
        /// </summary>
        private static Bitmap _wimax_icon_and_title;

        /// <summary>
        /// Each animated GIF is held as a single Bitmap that contains all its frames. Selecting a
        /// frame on it changes the frame for every user of the shared object.
        /// </summary>
        private static Bitmap _wimax_48_connecting_anim;
        private static Bitmap _wimax_48_searching_anim;

        /// <summary>
        /// Built once by SearchingIcons and ConnectingIcons. The frames are stored in play order,
        /// with frame 1 at index 0.
        /// </summary>
        private static List<Icon> _wimax_searching_list;
        /// <summary>
        /// _wimax_connecting_list holds Icon frames loaded from separate .ico files, unlike
        /// _wimax_48_connecting_anim, which keeps a GIF's frames inside one Bitmap. The two
        /// connecting animations come from different resources, and neither is built from the
        /// other.
        /// </summary>
        private static List<Icon> _wimax_connecting_list;

        /// <summary>
        /// These are PNG counterparts of the status icons. They load from Resources.Icons, not from
        /// Resources.ICO.
        /// </summary>
        private static Bitmap _wimax_available_largeicon;
        /// <summary>
        /// The four large-icon fields pair with four of the Icon status fields: available, not
        /// available, off and problem. Each pair is loaded from two different files in two folders,
        /// so replacing one embedded file changes only the property that reads it.
        /// </summary>
        private static Bitmap _wimax_not_available_largeicon;
        private static Bitmap _wimax_off_largeicon;
        private static Bitmap _wimax_problem_largeicon;

        #endregion

        #region Dispose Methods
        /// <summary>
        /// Implementing Dispose pattern.
        /// Public implementation of Dispose pattern callable by consumers.
        /// </summary>
        public void Dispose()
        {
            // Release first, then take the object off the finalization queue, because after
            // Dispose(true) the finalizer has nothing left to do.
            Dispose(true);
            // GC.SuppressFinalize is reached only after Dispose(true) returns. Once it runs, the
            // runtime no longer calls ~ImageHelper for this instance, so Dispose(false) is not
            // reached a second time through finalization.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implementing Dispose pattern.
        /// Private implementation of Dispose pattern.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // A second Dispose on the same instance finds _disposed set and does nothing.
            if (!_disposed)
            {
                // Only an explicit Dispose reaches the image block. The finalizer passes false
                // because, during finalization, other managed objects, including these bitmaps,
                // may already have been finalized.
                if (disposing)
                {
                    #region DisposeImageHelper

                    // These fields are static, so disposing any one ImageHelper instance releases
                    // the images that every other instance and every caller of the static
                    // properties is using.
                    ReleaseImage(ref _btn_caret_left_gry);
                    // Each call passes its field by reference so ReleaseImage can set it to null.
                    // The calls run in field declaration order, and an image whose property was
                    // never read costs only the null check inside ReleaseImage.
                    ReleaseImage(ref _btn_caret_left_gry_dn);
                    ReleaseImage(ref _btn_caret_left_gry_dn_tab);
                    ReleaseImage(ref _btn_caret_left_gry_roll);
                    ReleaseImage(ref _btn_caret_left_gry_roll_tab);
                    ReleaseImage(ref _btn_caret_left_gry_tab);
                    ReleaseImage(ref _btn_caret_left_na);
                    ReleaseImage(ref _btn_caret_left_dbl_gry);
                    ReleaseImage(ref _btn_caret_left_dbl_gry_dn);
                    ReleaseImage(ref _btn_caret_left_dbl_gry_dn_tab);
                    ReleaseImage(ref _btn_caret_left_dbl_gry_roll);
                    ReleaseImage(ref _btn_caret_left_dbl_gry_roll_tab);
                    ReleaseImage(ref _btn_caret_left_dbl_gry_tab);
                    ReleaseImage(ref _btn_caret_left_dbl_na);
                    ReleaseImage(ref _btn_caret_right_gry);
                    ReleaseImage(ref _btn_caret_right_gry_dn);
                    ReleaseImage(ref _btn_caret_right_gry_dn_tab);
                    ReleaseImage(ref _btn_caret_right_gry_roll);
                    ReleaseImage(ref _btn_caret_right_gry_roll_tab);
                    ReleaseImage(ref _btn_caret_right_gry_tab);
                    ReleaseImage(ref _btn_caret_right_na);
                    ReleaseImage(ref _btn_caret_right_dbl_gry);
                    ReleaseImage(ref _btn_caret_right_dbl_gry_dn);
                    ReleaseImage(ref _btn_caret_right_dbl_gry_dn_tab);
                    ReleaseImage(ref _btn_caret_right_dbl_gry_roll);
                    ReleaseImage(ref _btn_caret_right_dbl_gry_roll_tab);
                    ReleaseImage(ref _btn_caret_right_dbl_gry_tab);
                    ReleaseImage(ref _btn_caret_right_dbl_na);
                    ReleaseImage(ref _btn_arrow_up_na);
                    ReleaseImage(ref _btn_arrow_up);
                    ReleaseImage(ref _btn_arrow_up_tab);
                    ReleaseImage(ref _btn_arrow_up_dn);
                    ReleaseImage(ref _btn_arrow_up_dn_tab);
                    ReleaseImage(ref _btn_arrow_up_roll);
                    ReleaseImage(ref _btn_arrow_up_roll_tab);
                    ReleaseImage(ref _btn_arrow_down_na);
                    ReleaseImage(ref _btn_arrow_down);
                    ReleaseImage(ref _btn_arrow_down_tab);
                    ReleaseImage(ref _btn_arrow_down_dn);
                    ReleaseImage(ref _btn_arrow_down_dn_tab);
                    ReleaseImage(ref _btn_arrow_down_roll);
                    ReleaseImage(ref _btn_arrow_down_roll_tab);
                    ReleaseImage(ref _btn_help);
                    ReleaseImage(ref _btn_help_roll);
                    ReleaseImage(ref _btn_help_na);
                    ReleaseImage(ref _btn_checkbox_empty);
                    ReleaseImage(ref _btn_checkbox_full);
                    ReleaseImage(ref _btn_checkbox_empty_na);
                    ReleaseImage(ref _btn_checkbox_empty_roll);
                    ReleaseImage(ref _btn_checkbox_empty_dn);
                    ReleaseImage(ref _btn_checkbox_full_na);
                    ReleaseImage(ref _btn_checkbox_full_roll);
                    ReleaseImage(ref _btn_checkbox_full_dn);
                    // The combo box, radio full and config right roll images are released with
                    // this first group because they are declared with it; they do not depend on
                    // the caret, arrow, help or checkbox images released above.
                    ReleaseImage(ref _btn_combobox);
                    ReleaseImage(ref _btn_radio_full);
                    ReleaseImage(ref _btn_config_right_roll);
                    // The status icons are Icon objects and fall under the same shared-ownership
                    // rule as the bitmaps.
                    ReleaseImage(ref _wimax_not_available);
                    ReleaseImage(ref _wimax_signal_0);
                    ReleaseImage(ref _wimax_signal_1);
                    ReleaseImage(ref _wimax_signal_2);
                    ReleaseImage(ref _wimax_signal_3);
                    // _checkmark_icon and _arrow_icon are Bitmaps; they are released next to the
                    // Icon status fields only because they are declared right after them.
                    ReleaseImage(ref _checkmark_icon);
                    ReleaseImage(ref _arrow_icon);
                    // This run of calls matches the mixed field group one for one and in the same
                    // order, so a new field placed in that group belongs at the same position
                    // here.
                    ReleaseImage(ref _frame_left_pixel);
                    ReleaseImage(ref _btn_wired_left_tab);
                    ReleaseImage(ref _colsort_selected_left_roll);
                    ReleaseImage(ref _colsort_standard_pixel);
                    ReleaseImage(ref _colsort_arrow_up);
                    ReleaseImage(ref _btn_config_right_roll_tab);
                    ReleaseImage(ref _frame_bottom_right_corner);
                    ReleaseImage(ref _wimax_16_application);
                    ReleaseImage(ref _btn_radio_empty_dn);
                    ReleaseImage(ref _wimax_off);
                    ReleaseImage(ref _wimax_app);
                    ReleaseImage(ref _wimax_app_tasktray);
                    ReleaseImage(ref _colsort_standard_pixel_roll);
                    ReleaseImage(ref _btn_wired_left_dn);
                    ReleaseImage(ref _btn_minimize_roll);
                    ReleaseImage(ref _colsort_divider);
                    ReleaseImage(ref _btn_close_roll);
                    ReleaseImage(ref _alert_btn_close_roll);
                    ReleaseImage(ref _btn_wired_left);
                    ReleaseImage(ref _colsort_standard_left_roll);
                    ReleaseImage(ref _btn_wired_left_na);
                    ReleaseImage(ref _colsort_selected_pixel);
                    ReleaseImage(ref _btn_wired_left_roll_tab);
                    ReleaseImage(ref _btn_radio_empty_na);
                    ReleaseImage(ref _btn_config_right);
                    ReleaseImage(ref _circle_right);
                    ReleaseImage(ref _colsort_standard_right_roll);
                    ReleaseImage(ref _btn_minimize);
                    ReleaseImage(ref _btn_config_pixel_roll_tab);
                    ReleaseImage(ref _wimax_problem);
                    ReleaseImage(ref _btn_config_right_tab);
                    ReleaseImage(ref _btn_config_pixel_dn_tab);
                    ReleaseImage(ref _colsort_selected_down_right);
                    ReleaseImage(ref _colsort_standard_right_down);
                    ReleaseImage(ref _colsort_standard_pixel_down);
                    ReleaseImage(ref _colsort_selected_right_roll);
                    ReleaseImage(ref _colsort_selected_left);
                    ReleaseImage(ref _btn_radio_empty);
                    ReleaseImage(ref _colsort_selected_down_left);
                    ReleaseImage(ref _frame_top_left_corner);
                    ReleaseImage(ref _frame_bottom_pixel);
                    ReleaseImage(ref _btn_wired_left_dn_tab);
                    ReleaseImage(ref _colsort_arrow_down);
                    ReleaseImage(ref _btn_radio_full_dn);
                    ReleaseImage(ref _wimax_available);
                    ReleaseImage(ref _frame_bottom_left_corner);
                    ReleaseImage(ref _btn_config_pixel_na);
                    ReleaseImage(ref _btn_radio_empty_roll);
                    ReleaseImage(ref _btn_config_right_down);
                    ReleaseImage(ref _btn_wired_left_roll);
                    ReleaseImage(ref _btn_config_pixel_tab);
                    ReleaseImage(ref _colsort_standard_left_down);
                    ReleaseImage(ref _colsort_selected_pixel_roll);
                    ReleaseImage(ref _colsort_standard_right);
                    ReleaseImage(ref _nc_divider_pixel);
                    ReleaseImage(ref _circle_left);
                    ReleaseImage(ref _btn_config_right_na);
                    ReleaseImage(ref _colsort_selected_pixel_down);
                    ReleaseImage(ref _btn_close);
                    ReleaseImage(ref _alert_btn_close);
                    ReleaseImage(ref _btn_close_dn);
                    ReleaseImage(ref _alert_btn_close_dn);
                    ReleaseImage(ref _btn_config_pixel);
                    ReleaseImage(ref _frame_top_right_corner);
                    ReleaseImage(ref _btn_config_right_down_tab);
                    ReleaseImage(ref _btn_radio_full_na);
                    ReleaseImage(ref _btn_minimize_dn);
                    ReleaseImage(ref _frame_right_pixel);
                    ReleaseImage(ref _colsort_selected_right);
                    ReleaseImage(ref _frame_top_pixel);
                    ReleaseImage(ref _btn_config_pixel_dn);
                    ReleaseImage(ref _colsort_standard_left);
                    ReleaseImage(ref _btn_radio_full_roll);
                    ReleaseImage(ref _btn_config_pixel_roll);

                    // The alert frame pieces are separate objects from the window frame pieces of
                    // the same name and are released separately.
                    ReleaseImage(ref _alertframe_bottom_left_corner);
                    ReleaseImage(ref _alertframe_bottom_right_corner);
                    ReleaseImage(ref _alertframe_right_pixel);
                    ReleaseImage(ref _alertframe_bottom_pixel);
                    ReleaseImage(ref _alertframe_left_pixel);
                    ReleaseImage(ref _alertframe_top_left_corner);
                    ReleaseImage(ref _alertframe_top_pixel);
                    ReleaseImage(ref _alertframe_top_right_corner);

                    // The 76 push button releases follow the push button field order exactly, red,
                    // blue and green mixed as they are declared. A field added to that group
                    // without a call here would keep its image after Dispose.
                    ReleaseImage(ref _btn_red_right_gry_roll_tab);
                    ReleaseImage(ref _btn_blue_mid_gry_roll);
                    ReleaseImage(ref _btn_red_pixel_gry);
                    ReleaseImage(ref _btn_blue_mid_gry_tab);
                    ReleaseImage(ref _btn_red_right_gry_dn);
                    ReleaseImage(ref _btn_blue_left_gry_tab);
                    ReleaseImage(ref _btn_greyd_left_chr_lan);
                    ReleaseImage(ref _btn_red_left_gry_dn);
                    ReleaseImage(ref _btn_blue_left_gry_roll);
                    ReleaseImage(ref _btn_grn_mid_gry_roll_tab);
                    ReleaseImage(ref _btn_grn_mid_gry_tab);
                    ReleaseImage(ref _btn_red_left_gry);
                    ReleaseImage(ref _btn_grn_right_gry_dn);
                    ReleaseImage(ref _btn_grn_left_gry);
                    ReleaseImage(ref _btn_red_pixel_gry_dn);
                    ReleaseImage(ref _btn_red_pixel_gry_dn_tab);
                    ReleaseImage(ref _btn_red_mid_gry_tab);
                    ReleaseImage(ref _btn_greyd_mid_chr_lan);
                    ReleaseImage(ref _btn_blue_pixel_gry_dn);
                    ReleaseImage(ref _btn_grn_pixel_gry_roll_tab);
                    ReleaseImage(ref _btn_blue_left_gry);
                    ReleaseImage(ref _btn_red_mid_gry_roll);
                    ReleaseImage(ref _btn_blue_pixel_gry_roll_tab);
                    ReleaseImage(ref _btn_grn_right_gry_roll_tab);
                    ReleaseImage(ref _btn_blue_right_gry);
                    ReleaseImage(ref _btn_red_right_gry_tab);
                    ReleaseImage(ref _btn_red_left_gry_roll_tab);
                    ReleaseImage(ref _btn_blue_mid_gry);
                    ReleaseImage(ref _btn_red_pixel_gry_roll_tab);
                    ReleaseImage(ref _btn_red_mid_gry_dn);
                    ReleaseImage(ref _btn_blue_pixel_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_right_gry);
                    ReleaseImage(ref _btn_blue_left_gry_dn);
                    ReleaseImage(ref _btn_blue_right_gry_roll_tab);
                    ReleaseImage(ref _btn_grn_pixel_gry);
                    ReleaseImage(ref _btn_blue_left_gry_roll_tab);
                    ReleaseImage(ref _btn_red_mid_gry);
                    ReleaseImage(ref _btn_grn_mid_gry);
                    ReleaseImage(ref _btn_blue_right_gry_tab);
                    ReleaseImage(ref _btn_blue_pixel_gry_roll);
                    ReleaseImage(ref _btn_blue_mid_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_mid_gry_dn_tab);
                    ReleaseImage(ref _btn_red_mid_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_left_gry_roll_tab);
                    ReleaseImage(ref _btn_red_left_gry_tab);
                    ReleaseImage(ref _btn_blue_left_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_left_gry_tab);
                    ReleaseImage(ref _btn_blue_right_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_left_gry_dn_tab);
                    ReleaseImage(ref _btn_red_pixel_gry_roll);
                    ReleaseImage(ref _btn_grn_mid_gry_roll);
                    ReleaseImage(ref _btn_grn_mid_gry_dn);
                    ReleaseImage(ref _btn_blue_mid_gry_roll_tab);
                    ReleaseImage(ref _btn_blue_pixel_gry_tab);
                    ReleaseImage(ref _btn_blue_pixel_gry);
                    ReleaseImage(ref _btn_blue_mid_gry_dn);
                    ReleaseImage(ref _btn_grn_left_gry_dn);
                    ReleaseImage(ref _btn_grn_pixel_gry_tab);
                    ReleaseImage(ref _btn_red_left_gry_dn_tab);
                    ReleaseImage(ref _btn_red_left_gry_roll);
                    ReleaseImage(ref _btn_greyd_right_chr_lan);
                    ReleaseImage(ref _btn_red_pixel_gry_tab);
                    ReleaseImage(ref _btn_blue_right_gry_dn);
                    ReleaseImage(ref _btn_greyd_pixel_chr_lan);
                    ReleaseImage(ref _btn_grn_right_gry_tab);
                    ReleaseImage(ref _btn_grn_left_gry_roll);
                    ReleaseImage(ref _btn_blue_right_gry_roll);
                    ReleaseImage(ref _btn_red_mid_gry_roll_tab);
                    ReleaseImage(ref _btn_red_right_gry);
                    ReleaseImage(ref _btn_grn_pixel_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_right_gry_roll);
                    ReleaseImage(ref _btn_grn_right_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_pixel_gry_roll);
                    ReleaseImage(ref _btn_red_right_gry_dn_tab);
                    ReleaseImage(ref _btn_grn_pixel_gry_dn);
                    ReleaseImage(ref _btn_red_right_gry_roll);

                    // Expanded corner, contracted corner and chrome images are released in their
                    // declaration order, three, three and two calls, each group independent of the
                    // others.
                    ReleaseImage(ref _btn_expanded_corner);
                    ReleaseImage(ref _btn_expanded_corner_dn);
                    ReleaseImage(ref _btn_expanded_corner_roll);

                    ReleaseImage(ref _btn_contracted_corner);
                    ReleaseImage(ref _btn_contracted_corner_dn);
                    ReleaseImage(ref _btn_contracted_corner_roll);

                    ReleaseImage(ref _chrome_background);
                    ReleaseImage(ref _chrome_noseparator_background);

                    // Each image is independent of the others, so the order of release within this
                    // block does not matter.
                    ReleaseImage(ref _tab_right_square_up);
                    ReleaseImage(ref _tab_right_square_roll_up);
                    ReleaseImage(ref _tab_right_square_roll_dn);
                    ReleaseImage(ref _tab_right_square_na);
                    ReleaseImage(ref _tab_right_square_dn);
                    ReleaseImage(ref _tab_right_round_up);
                    ReleaseImage(ref _tab_right_round_selected_tab);
                    ReleaseImage(ref _tab_right_round_selected);
                    ReleaseImage(ref _tab_right_round_roll_up);
                    ReleaseImage(ref _tab_right_round_roll_dn);
                    ReleaseImage(ref _tab_right_round_na);
                    ReleaseImage(ref _tab_right_round_dn);
                    ReleaseImage(ref _tab_pixel_up);
                    ReleaseImage(ref _tab_pixel_selected_tab);
                    ReleaseImage(ref _tab_pixel_selected);
                    ReleaseImage(ref _tab_pixel_roll_up);
                    ReleaseImage(ref _tab_pixel_roll_dn);
                    ReleaseImage(ref _tab_pixel_na);
                    ReleaseImage(ref _tab_pixel_dn);
                    ReleaseImage(ref _tab_left_square_up);
                    ReleaseImage(ref _tab_left_square_roll_up);
                    ReleaseImage(ref _tab_left_square_roll_dn);
                    ReleaseImage(ref _tab_left_square_na);
                    ReleaseImage(ref _tab_left_square_dn);
                    ReleaseImage(ref _tab_left_round_up);
                    ReleaseImage(ref _tab_left_round_selected_tab);
                    ReleaseImage(ref _tab_left_round_selected);
                    ReleaseImage(ref _tab_left_round_roll_up);
                    ReleaseImage(ref _tab_left_round_roll_dn);
                    ReleaseImage(ref _tab_left_round_na);
                    ReleaseImage(ref _tab_left_round_dn);

                    // The logo and the icon-and-title image are single Bitmaps with no variants,
                    // so each needs only its own call.
                    ReleaseImage(ref _intel_logo);

                    ReleaseImage(ref _wimax_icon_and_title);

                    // A reference to an animated GIF taken before this call keeps pointing at the
                    // disposed Bitmap. Only a later read of ConnectingAnimatedGif or
                    // SearchingAnimatedGif builds a new object, and earlier holders do not see it.
                    ReleaseImage(ref _wimax_48_connecting_anim);
                    ReleaseImage(ref _wimax_48_searching_anim);

                    // The large PNG status images are released separately from their Icon
                    // counterparts earlier in this block, so each status has two calls: one for
                    // its Icon field and one for its large Bitmap field.
                    ReleaseImage(ref _wimax_available_largeicon);
                    ReleaseImage(ref _wimax_not_available_largeicon);
                    ReleaseImage(ref _wimax_off_largeicon);
                    ReleaseImage(ref _wimax_problem_largeicon);
                    #endregion
                }
            }
            // This is set on both the explicit path and the finalizer path, so any later call on
            // this object skips the release block.
            _disposed = true;
        }

        /// <summary>
        /// Implementing Dispose pattern.
        /// Non-deterministic destructor, for use depending on memory/garbage collection.
        /// </summary>
        ~ImageHelper()
        {
            // Runs only if Dispose was never called, because Dispose suppresses finalization. It
            // passes false, so it touches none of the shared images.
            Dispose(false);
        }

        /// <summary>
        /// Disposes a shared image if it was loaded and clears the field so that the next read of
        /// its property loads it again.
        /// </summary>
        private static void ReleaseImage<T>(ref T item) where T : class, IDisposable
        {
            // A field whose property was never read is still null, so this check skips it. That
            // lets Dispose name every field without loading anything first, and it makes a second
            // release of the same field do nothing, because the first release already set it to
            // null.
            if (item != null)
            {
                // Dispose on a Bitmap or an Icon frees the native image or icon handle behind the
                // managed object. Any control or caller still holding the reference now holds a
                // disposed image.
                item.Dispose();
                // Because item is a ref parameter, this writes null into the static field itself.
                // Without ref only a local copy would change, the field would keep the disposed
                // object, and the property's null check would hand that object out again.
                item = null;
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Every property in this region has the same shape: return the cached field, or build it
        /// from an embedded resource on first read. The resource name is resolved relative to the
        /// namespace of GetExecutingType(). For example,
        /// "Resources.CaretButtons.btn_caret_left_gry.png" is looked up as the namespace of
        /// ImageHelper, a dot, then that string, inside the assembly that holds ImageHelper.
        /// Manifest resource names are case-sensitive, so each string must match the embedded
        /// file's path and name exactly.
        /// </summary>
        public static Bitmap BtnCaretLeftGry
        {
            // A read that finds the field already set returns at once without opening the resource
            // stream, so after the first load a read costs one null check and one field load.
            get
            {
                // If the resource is missing or the name is misspelt, the constructor throws
                // before the assignment. The field then stays null, and the next read tries to
                // load it again.
                if (_btn_caret_left_gry == null)
                {
                    _btn_caret_left_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_gry.png");
                }
                // The shared cached object is returned, not a copy. Disposing it or drawing onto
                // it affects every other control that reads this property.
                return _btn_caret_left_gry;
            }
        }

        /// <summary>
        /// The caret group comes in plain, _dn, _roll and _na variants, each with a _tab twin. All
        /// of them load from the CaretButtons folder.
        /// </summary>
        public static Bitmap BtnCaretLeftGryDn
        {
            // BtnCaretLeftGryDn works as BtnCaretLeftGry does: the first read finds
            // _btn_caret_left_gry_dn null, loads btn_caret_left_gry_dn.png and stores it, and the
            // second read returns that stored Bitmap without running the constructor again.
            get
            {
                if (_btn_caret_left_gry_dn == null)
                {
                    _btn_caret_left_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_gry_dn.png");
                }
                return _btn_caret_left_gry_dn;
            }
        }

        /// <summary>
        /// The _dn_tab image is its own file, so reading BtnCaretLeftGryDnTab never touches
        /// BtnCaretLeftGryDn or BtnCaretLeftGryTab; those two fields stay null until their own
        /// properties are read.
        /// </summary>
        public static Bitmap BtnCaretLeftGryDnTab
        {
            get
            {
                if (_btn_caret_left_gry_dn_tab == null)
                {
                    _btn_caret_left_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_gry_dn_tab.png");
                }
                return _btn_caret_left_gry_dn_tab;
            }
        }

        /// <summary>
        /// Reading BtnCaretLeftGryRoll loads only the roll image. The plain, pressed and tab forms
        /// are loaded one by one, each by its own property, so a control that shows only the roll
        /// state never pays for the others.
        /// </summary>
        public static Bitmap BtnCaretLeftGryRoll
        {
            get
            {
                if (_btn_caret_left_gry_roll == null)
                {
                    _btn_caret_left_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_gry_roll.png");
                }
                return _btn_caret_left_gry_roll;
            }
        }

        public static Bitmap BtnCaretLeftGryRollTab
        {
            get
            {
                if (_btn_caret_left_gry_roll_tab == null)
                {
                    _btn_caret_left_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_gry_roll_tab.png");
                }
                return _btn_caret_left_gry_roll_tab;
            }
        }

        public static Bitmap BtnCaretLeftGryTab
        {
            get
            {
                if (_btn_caret_left_gry_tab == null)
                {
                    _btn_caret_left_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_gry_tab.png");
                }
                return _btn_caret_left_gry_tab;
            }
        }

        /// <summary>
        /// BtnCaretLeftNa spells its suffix Na, while BtnCaretRightDblNA spells it NA. C# member
        /// names are case-sensitive, so callers must use each property's exact casing; the file
        /// names use lower-case na throughout.
        /// </summary>
        public static Bitmap BtnCaretLeftNa
        {
            get
            {
                if (_btn_caret_left_na == null)
                {
                    _btn_caret_left_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left_na.png");
                }
                return _btn_caret_left_na;
            }
        }

        /// <summary>
        /// The double-caret files are named with a hyphen ("left-dbl") even though the fields use
        /// an underscore. The string follows the embedded file name, not the field name.
        /// </summary>
        public static Bitmap BtnCaretLeftDblGry
        {
            get
            {
                if (_btn_caret_left_dbl_gry == null)
                {
                    _btn_caret_left_dbl_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_gry.png");
                }
                return _btn_caret_left_dbl_gry;
            }
        }

        /// <summary>
        /// BtnCaretLeftDblGryDn resolves to Resources.CaretButtons.btn_caret_left-dbl_gry_dn.png
        /// under ImageHelper's namespace. Writing left_dbl with an underscore in that string would
        /// name a resource that the Bitmap constructor cannot find.
        /// </summary>
        public static Bitmap BtnCaretLeftDblGryDn
        {
            get
            {
                if (_btn_caret_left_dbl_gry_dn == null)
                {
                    _btn_caret_left_dbl_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_gry_dn.png");
                }
                return _btn_caret_left_dbl_gry_dn;
            }
        }

        public static Bitmap BtnCaretLeftDblGryDnTab
        {
            get
            {
                if (_btn_caret_left_dbl_gry_dn_tab == null)
                {
                    _btn_caret_left_dbl_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_gry_dn_tab.png");
                }
                return _btn_caret_left_dbl_gry_dn_tab;
            }
        }

        public static Bitmap BtnCaretLeftDblGryRoll
        {
            get
            {
                if (_btn_caret_left_dbl_gry_roll == null)
                {
                    _btn_caret_left_dbl_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_gry_roll.png");
                }
                return _btn_caret_left_dbl_gry_roll;
            }
        }

        public static Bitmap BtnCaretLeftDblGryRollTab
        {
            get
            {
                if (_btn_caret_left_dbl_gry_roll_tab == null)
                {
                    _btn_caret_left_dbl_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_gry_roll_tab.png");
                }
                return _btn_caret_left_dbl_gry_roll_tab;
            }
        }

        public static Bitmap BtnCaretLeftDblGryTab
        {
            get
            {
                if (_btn_caret_left_dbl_gry_tab == null)
                {
                    _btn_caret_left_dbl_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_gry_tab.png");
                }
                return _btn_caret_left_dbl_gry_tab;
            }
        }

        /// <summary>
        /// BtnCaretLeftDblNa is the left double-caret _na image. Like BtnCaretLeftNa it has no gry
        /// part in its file name, only the hyphenated left-dbl prefix and the na suffix.
        /// </summary>
        public static Bitmap BtnCaretLeftDblNa
        {
            get
            {
                if (_btn_caret_left_dbl_na == null)
                {
                    _btn_caret_left_dbl_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_left-dbl_na.png");
                }
                return _btn_caret_left_dbl_na;
            }
        }

        /// <summary>
        /// The right caret set mirrors the left one file for file, under the same CaretButtons
        /// folder.
        /// </summary>
        public static Bitmap BtnCaretRightGry
        {
            get
            {
                if (_btn_caret_right_gry == null)
                {
                    _btn_caret_right_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_gry.png");
                }
                return _btn_caret_right_gry;
            }
        }

        /// <summary>
        /// The right caret properties repeat the left caret pattern with right in place of left.
        /// Each one still has its own field and its own file, so a right caret never reuses or
        /// mirrors a left caret image at run time.
        /// </summary>
        public static Bitmap BtnCaretRightGryDn
        {
            get
            {
                if (_btn_caret_right_gry_dn == null)
                {
                    _btn_caret_right_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_gry_dn.png");
                }
                return _btn_caret_right_gry_dn;
            }
        }

        public static Bitmap BtnCaretRightGryDnTab
        {
            get
            {
                if (_btn_caret_right_gry_dn_tab == null)
                {
                    _btn_caret_right_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_gry_dn_tab.png");
                }
                return _btn_caret_right_gry_dn_tab;
            }
        }

        public static Bitmap BtnCaretRightGryRoll
        {
            get
            {
                if (_btn_caret_right_gry_roll == null)
                {
                    _btn_caret_right_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_gry_roll.png");
                }
                return _btn_caret_right_gry_roll;
            }
        }

        public static Bitmap BtnCaretRightGryRollTab
        {
            get
            {
                if (_btn_caret_right_gry_roll_tab == null)
                {
                    _btn_caret_right_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_gry_roll_tab.png");
                }
                return _btn_caret_right_gry_roll_tab;
            }
        }

        public static Bitmap BtnCaretRightGryTab
        {
            get
            {
                if (_btn_caret_right_gry_tab == null)
                {
                    _btn_caret_right_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_gry_tab.png");
                }
                return _btn_caret_right_gry_tab;
            }
        }

        /// <summary>
        /// BtnCaretRightNa uses the Na casing, matching BtnCaretLeftNa and BtnCaretLeftDblNa but
        /// not BtnCaretRightDblNA.
        /// </summary>
        public static Bitmap BtnCaretRightNa
        {
            get
            {
                if (_btn_caret_right_na == null)
                {
                    _btn_caret_right_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right_na.png");
                }
                return _btn_caret_right_na;
            }
        }

        /// <summary>
        /// The right double-caret file names also use a hyphen ("right-dbl").
        /// </summary>
        public static Bitmap BtnCaretRightDblGry
        {
            get
            {
                if (_btn_caret_right_dbl_gry == null)
                {
                    _btn_caret_right_dbl_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_gry.png");
                }
                return _btn_caret_right_dbl_gry;
            }
        }

        public static Bitmap BtnCaretRightDblGryDn
        {
            get
            {
                if (_btn_caret_right_dbl_gry_dn == null)
                {
                    _btn_caret_right_dbl_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_gry_dn.png");
                }
                return _btn_caret_right_dbl_gry_dn;
            }
        }

        public static Bitmap BtnCaretRightDblGryDnTab
        {
            get
            {
                if (_btn_caret_right_dbl_gry_dn_tab == null)
                {
                    _btn_caret_right_dbl_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_gry_dn_tab.png");
                }
                return _btn_caret_right_dbl_gry_dn_tab;
            }
        }

        public static Bitmap BtnCaretRightDblGryRoll
        {
            get
            {
                if (_btn_caret_right_dbl_gry_roll == null)
                {
                    _btn_caret_right_dbl_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_gry_roll.png");
                }
                return _btn_caret_right_dbl_gry_roll;
            }
        }

        public static Bitmap BtnCaretRightDblGryRollTab
        {
            get
            {
                if (_btn_caret_right_dbl_gry_roll_tab == null)
                {
                    _btn_caret_right_dbl_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_gry_roll_tab.png");
                }
                return _btn_caret_right_dbl_gry_roll_tab;
            }
        }

        public static Bitmap BtnCaretRightDblGryTab
        {
            get
            {
                if (_btn_caret_right_dbl_gry_tab == null)
                {
                    _btn_caret_right_dbl_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_gry_tab.png");
                }
                return _btn_caret_right_dbl_gry_tab;
            }
        }

        /// <summary>
        /// This is the only caret property whose name ends in NA rather than Na. Its field and its
        /// file still use the lower-case na spelling, as the other caret _na images do.
        /// </summary>
        public static Bitmap BtnCaretRightDblNA
        {
            get
            {
                if (_btn_caret_right_dbl_na == null)
                {
                    _btn_caret_right_dbl_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.CaretButtons.btn_caret_right-dbl_na.png");
                }
                return _btn_caret_right_dbl_na;
            }
        }

        /// <summary>
        /// The arrow buttons load from the ArrowButtons folder and carry the same _dn, _roll, _na
        /// and _tab variants as the carets.
        /// </summary>
        public static Bitmap BtnArrowUpNA
        {
            // BtnArrowUpNA and BtnArrowDownNA use the NA casing, unlike the caret Na properties;
            // the arrow files use lower-case na.
            get
            {
                if (_btn_arrow_up_na == null)
                {
                    _btn_arrow_up_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up_na.png");
                }
                return _btn_arrow_up_na;
            }
        }

        /// <summary>
        /// BtnArrowUp is the plain state. Neither its name nor any arrow file name contains a gry
        /// part, unlike every caret name except the _na ones.
        /// </summary>
        public static Bitmap BtnArrowUp
        {
            get
            {
                if (_btn_arrow_up == null)
                {
                    _btn_arrow_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up.png");
                }
                return _btn_arrow_up;
            }
        }

        public static Bitmap BtnArrowUpTab
        {
            get
            {
                if (_btn_arrow_up_tab == null)
                {
                    _btn_arrow_up_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up_tab.png");
                }
                return _btn_arrow_up_tab;
            }
        }

        public static Bitmap BtnArrowUpDn
        {
            get
            {
                if (_btn_arrow_up_dn == null)
                {
                    _btn_arrow_up_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up_dn.png");
                }
                return _btn_arrow_up_dn;
            }
        }

        public static Bitmap BtnArrowUpDnTab
        {
            get
            {
                if (_btn_arrow_up_dn_tab == null)
                {
                    _btn_arrow_up_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up_dn_tab.png");
                }
                return _btn_arrow_up_dn_tab;
            }
        }

        public static Bitmap BtnArrowUpRoll
        {
            get
            {
                if (_btn_arrow_up_roll == null)
                {
                    _btn_arrow_up_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up_roll.png");
                }
                return _btn_arrow_up_roll;
            }
        }

        public static Bitmap BtnArrowUpRollTab
        {
            get
            {
                if (_btn_arrow_up_roll_tab == null)
                {
                    _btn_arrow_up_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_up_roll_tab.png");
                }
                return _btn_arrow_up_roll_tab;
            }
        }

        /// <summary>
        /// The down arrow properties mirror the up arrow set. Reading BtnArrowDownNA loads
        /// btn_arrow_down_na.png only; no up arrow image is loaded as a side effect.
        /// </summary>
        public static Bitmap BtnArrowDownNA
        {
            get
            {
                if (_btn_arrow_down_na == null)
                {
                    _btn_arrow_down_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down_na.png");
                }
                return _btn_arrow_down_na;
            }
        }

        public static Bitmap BtnArrowDown
        {
            get
            {
                if (_btn_arrow_down == null)
                {
                    _btn_arrow_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down.png");
                }
                return _btn_arrow_down;
            }
        }

        public static Bitmap BtnArrowDownTab
        {
            get
            {
                if (_btn_arrow_down_tab == null)
                {
                    _btn_arrow_down_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down_tab.png");
                }
                return _btn_arrow_down_tab;
            }
        }

        public static Bitmap BtnArrowDownDn
        {
            get
            {
                if (_btn_arrow_down_dn == null)
                {
                    _btn_arrow_down_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down_dn.png");
                }
                return _btn_arrow_down_dn;
            }
        }

        public static Bitmap BtnArrowDownDnTab
        {
            get
            {
                if (_btn_arrow_down_dn_tab == null)
                {
                    _btn_arrow_down_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down_dn_tab.png");
                }
                return _btn_arrow_down_dn_tab;
            }
        }

        public static Bitmap BtnArrowDownRoll
        {
            get
            {
                if (_btn_arrow_down_roll == null)
                {
                    _btn_arrow_down_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down_roll.png");
                }
                return _btn_arrow_down_roll;
            }
        }

        public static Bitmap BtnArrowDownRollTab
        {
            get
            {
                if (_btn_arrow_down_roll_tab == null)
                {
                    _btn_arrow_down_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.ArrowButtons.btn_arrow_down_roll_tab.png");
                }
                return _btn_arrow_down_roll_tab;
            }
        }

        /// <summary>
        /// The help button images live in the generic Buttons folder, which also holds circle_left
        /// and circle_right.
        /// </summary>
        public static Bitmap BtnHelp
        {
            get
            {
                if (_btn_help == null)
                {
                    _btn_help =
                        new Bitmap(GetExecutingType(),
                            "Resources.Buttons.btn_help.png");
                }
                return _btn_help;
            }
        }

        /// <summary>
        /// BtnHelpRoll and BtnHelpNA are the only help variants besides BtnHelp. There is no _dn
        /// file, so no pressed help image is loaded by this class.
        /// </summary>
        public static Bitmap BtnHelpRoll
        {
            get
            {
                if (_btn_help_roll == null)
                {
                    _btn_help_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.Buttons.btn_help_roll.png");
                }
                return _btn_help_roll;
            }
        }

        public static Bitmap BtnHelpNA
        {
            get
            {
                if (_btn_help_na == null)
                {
                    _btn_help_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Buttons.btn_help_na.png");
                }
                return _btn_help_na;
            }
        }

        /// <summary>
        /// The checkbox images load from the CheckBoxes folder, with an empty set and a full set,
        /// each in _na, _roll and _dn forms.
        /// </summary>
        public static Bitmap BtnCheckboxEmpty
        {
            get
            {
                if (_btn_checkbox_empty == null)
                {
                    _btn_checkbox_empty =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_empty.png");
                }
                return _btn_checkbox_empty;
            }
        }

        public static Bitmap BtnCheckboxFull
        {
            get
            {
                if (_btn_checkbox_full == null)
                {
                    _btn_checkbox_full =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_full.png");
                }
                return _btn_checkbox_full;
            }
        }

        /// <summary>
        /// Only the checkbox _na properties use the NA casing; the _roll and _dn properties use
        /// Roll and Dn, and every checkbox file name is lower case.
        /// </summary>
        public static Bitmap BtnCheckboxEmptyNA
        {
            get
            {
                if (_btn_checkbox_empty_na == null)
                {
                    _btn_checkbox_empty_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_empty_na.png");
                }
                return _btn_checkbox_empty_na;
            }
        }

        public static Bitmap BtnCheckboxEmptyRoll
        {
            get
            {
                if (_btn_checkbox_empty_roll == null)
                {
                    _btn_checkbox_empty_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_empty_roll.png");
                }
                return _btn_checkbox_empty_roll;
            }
        }

        /// <summary>
        /// BtnCheckboxEmptyDn and BtnCheckboxFullDn are separate files, so the pressed checkbox
        /// image depends on whether the box is empty or full, and each is cached independently.
        /// </summary>
        public static Bitmap BtnCheckboxEmptyDn
        {
            get
            {
                if (_btn_checkbox_empty_dn == null)
                {
                    _btn_checkbox_empty_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_empty_dn.png");
                }
                return _btn_checkbox_empty_dn;
            }
        }

        public static Bitmap BtnCheckboxFullNA
        {
            get
            {
                if (_btn_checkbox_full_na == null)
                {
                    _btn_checkbox_full_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_full_na.png");
                }
                return _btn_checkbox_full_na;
            }
        }

        public static Bitmap BtnCheckboxFullRoll
        {
            get
            {
                if (_btn_checkbox_full_roll == null)
                {
                    _btn_checkbox_full_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_full_roll.png");
                }
                return _btn_checkbox_full_roll;
            }
        }

        public static Bitmap BtnCheckboxFullDn
        {
            get
            {
                if (_btn_checkbox_full_dn == null)
                {
                    _btn_checkbox_full_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.CheckBoxes.btn_checkbox_full_dn.png");
                }
                return _btn_checkbox_full_dn;
            }
        }

        /// <summary>
        /// The combo box has only one image here, from the ComboBox folder.
        /// </summary>
        public static Bitmap BtnCombobox
        {
            get
            {
                if (_btn_combobox == null)
                {
                    _btn_combobox =
                        new Bitmap(GetExecutingType(),
                            "Resources.ComboBox.btn_combobox.png");
                }
                return _btn_combobox;
            }
        }

        /// <summary>
        /// The radio buttons load from the RadioButtons folder. Their empty and full variants are
        /// spread through this region rather than kept together.
        /// </summary>
        public static Bitmap BtnRadioFull
        {
            // BtnRadioFull loads btn_radio_full.png on first read. Its seven radio partners are
            // properties further down in this region, but all eight read from the RadioButtons
            // folder.
            get
            {
                if (_btn_radio_full == null)
                {
                    _btn_radio_full =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_full.png");
                }
                return _btn_radio_full;
            }
        }

        /// <summary>
        /// The config button pieces load from the MediaButtons folder, not from a config folder.
        /// </summary>
        public static Bitmap BtnConfigRightRoll
        {
            // BtnConfigRightRoll loads btn_config_right_roll.png from MediaButtons. The folder
            // segment in the string, not the property name, decides where the lookup goes.
            get
            {
                if (_btn_config_right_roll == null)
                {
                    _btn_config_right_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right_roll.png");
                }
                return _btn_config_right_roll;
            }
        }

        /// <summary>
        /// The Icon constructor that takes a Type and a name resolves the name the same way as the
        /// Bitmap constructor. The .ico files carry "16" in their names, while the property names
        /// do not.
        /// </summary>
        public static Icon WiMAXNotAvailable
        {
            // This property returns an Icon rather than a Bitmap, so it can be assigned to an
            // Icon-typed member directly. The first read loads wimax_16_not_available.ico; later
            // reads return the stored Icon.
            get
            {
                if (_wimax_not_available == null)
                {
                    _wimax_not_available =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_not_available.ico");
                }
                return _wimax_not_available;
            }
        }

        /// <summary>
        /// The signal strengths are four separate properties, 0 to 3, rather than a list. A caller
        /// picks one by level.
        /// </summary>
        public static Icon WiMAXSignal0
        {
            // WiMAXSignal0 through WiMAXSignal3 each load their own .ico. For level 3 the property
            // reads wimax_16_signal_3.ico, so the digit in the property name and the digit in the
            // file name agree for every level.
            get
            {
                if (_wimax_signal_0 == null)
                {
                    _wimax_signal_0 =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_signal_0.ico");
                }
                return _wimax_signal_0;
            }
        }

        public static Icon WiMAXSignal1
        {
            get
            {
                if (_wimax_signal_1 == null)
                {
                    _wimax_signal_1 =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_signal_1.ico");
                }
                return _wimax_signal_1;
            }
        }

        public static Icon WiMAXSignal2
        {
            get
            {
                if (_wimax_signal_2 == null)
                {
                    _wimax_signal_2 =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_signal_2.ico");
                }
                return _wimax_signal_2;
            }
        }

        public static Icon WiMAXSignal3
        {
            get
            {
                if (_wimax_signal_3 == null)
                {
                    _wimax_signal_3 =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_signal_3.ico");
                }
                return _wimax_signal_3;
            }
        }

        /// <summary>
        /// The embedded file is named "chkmark.png", which is shorter than the property name. The
        /// string must keep that spelling.
        /// </summary>
        public static Bitmap CheckmarkIcon
        {
            // CheckmarkIcon returns a Bitmap even though its name ends in Icon; its resource is a
            // PNG in the Icons folder, not an .ico file.
            get
            {
                if (_checkmark_icon == null)
                {
                    _checkmark_icon =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.chkmark.png");
                }
                return _checkmark_icon;
            }
        }

        /// <summary>
        /// ArrowIcon loads arrow.png from the Icons folder. It is a separate image from the
        /// ArrowButtons images, which are button states kept in another folder.
        /// </summary>
        public static Bitmap ArrowIcon
        {
            get
            {
                if (_arrow_icon == null)
                {
                    _arrow_icon =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.arrow.png");
                }
                return _arrow_icon;
            }
        }

        /// <summary>
        /// The window frame is drawn from corner and edge pieces in the Window folder. The _pixel
        /// pieces are edge strips, as their names say.
        /// </summary>
        public static Bitmap FrameLeftPixel
        {
            // FrameLeftPixel is also returned by Unscaled.FrameLeftPixel, which forwards to this
            // property. Both names give the same Bitmap, so disposing it through either name
            // affects the other.
            get
            {
                if (_frame_left_pixel == null)
                {
                    _frame_left_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_left_pixel.png");
                }
                return _frame_left_pixel;
            }
        }

        /// <summary>
        /// The wired button images load from a folder named Placeholder, so the folder segment must
        /// stay as written.
        /// </summary>
        public static Bitmap BtnWiredLeftTab
        {
            // BtnWiredLeftTab resolves to Resources.Placeholder.btn_wired_left_tab.png. The wired
            // group has seven properties, plain, _tab, _dn, _dn_tab, _roll, _roll_tab and _na, and
            // all of them read from the Placeholder folder.
            get
            {
                if (_btn_wired_left_tab == null)
                {
                    _btn_wired_left_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left_tab.png");
                }
                return _btn_wired_left_tab;
            }
        }

        /// <summary>
        /// The column sort images for list headers load from the ListBox folder. Standard and
        /// selected sets each have left, pixel and right pieces plus roll and down states.
        /// </summary>
        public static Bitmap ColsortSelectedLeftRoll
        {
            // The selected left sort piece has this _roll form and a pressed form in
            // ColsortSelectedDownLeft, which puts down before left in its name; the two are
            // separate files.
            get
            {
                if (_colsort_selected_left_roll == null)
                {
                    _colsort_selected_left_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_left_roll.png");
                }
                return _colsort_selected_left_roll;
            }
        }

        public static Bitmap ColsortStandardPixel
        {
            get
            {
                if (_colsort_standard_pixel == null)
                {
                    _colsort_standard_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_pixel.png");
                }
                return _colsort_standard_pixel;
            }
        }

        /// <summary>
        /// ColsortArrowUp pairs with ColsortArrowDown in the ListBox folder. Each is cached
        /// independently, so reading one does not load the other.
        /// </summary>
        public static Bitmap ColsortArrowUp
        {
            get
            {
                if (_colsort_arrow_up == null)
                {
                    _colsort_arrow_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_arrow_up.png");
                }
                return _colsort_arrow_up;
            }
        }

        /// <summary>
        /// BtnConfigRightRollTab combines _roll and _tab in one file rather than drawing the roll
        /// image with a separate tab overlay.
        /// </summary>
        public static Bitmap BtnConfigRightRollTab
        {
            get
            {
                if (_btn_config_right_roll_tab == null)
                {
                    _btn_config_right_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right_roll_tab.png");
                }
                return _btn_config_right_roll_tab;
            }
        }

        /// <summary>
        /// FrameBottomRightCorner is one of four window corner images. The four corners and four
        /// edge strips make up the eight window frame properties, all loaded from the Window
        /// folder.
        /// </summary>
        public static Bitmap FrameBottomRightCorner
        {
            get
            {
                if (_frame_bottom_right_corner == null)
                {
                    _frame_bottom_right_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_bottom_right_corner.png");
                }
                return _frame_bottom_right_corner;
            }
        }

        /// <summary>
        /// This is a GIF, not a PNG. The Bitmap constructor decodes it from the embedded stream all
        /// the same.
        /// </summary>
        public static Bitmap WiMAX16Application
        {
            // The Bitmap constructor reads whatever image data the stream holds, so the .gif
            // extension in the string only has to match the embedded file's name. The property
            // type is still Bitmap.
            get
            {
                if (_wimax_16_application == null)
                {
                    _wimax_16_application =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.wimax_16_application.gif");
                }
                return _wimax_16_application;
            }
        }

        /// <summary>
        /// BtnRadioEmptyDn is the pressed empty radio image. Its full counterpart is
        /// BtnRadioFullDn, loaded from a separate file.
        /// </summary>
        public static Bitmap BtnRadioEmptyDn
        {
            get
            {
                if (_btn_radio_empty_dn == null)
                {
                    _btn_radio_empty_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_empty_dn.png");
                }
                return _btn_radio_empty_dn;
            }
        }

        /// <summary>
        /// WiMAXOff returns the small .ico form of the off state. WiMAXOffLargeIcon returns a PNG
        /// Bitmap of the same state, and the two are separate objects kept in separate fields.
        /// </summary>
        public static Icon WiMAXOff
        {
            get
            {
                if (_wimax_off == null)
                {
                    _wimax_off =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_off.ico");
                }
                return _wimax_off;
            }
        }

        /// <summary>
        /// The property is named WiMAXAppIco while the field is _wimax_app, and it loads
        /// wimax_app.ico from the ICO folder.
        /// </summary>
        public static Icon WiMAXAppIco
        {
            // wimax_app.ico has no 16 in its name, unlike the status icons in the same ICO folder,
            // so its string cannot be built from the status icon pattern.
            get
            {
                if (_wimax_app == null)
                {
                    _wimax_app =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_app.ico");
                }
                return _wimax_app;
            }
        }

        /// <summary>
        /// ColsortStandardPixelRoll is the roll form of the standard pixel piece; its pressed form
        /// is ColsortStandardPixelDown, with down at the end of the name.
        /// </summary>
        public static Bitmap ColsortStandardPixelRoll
        {
            get
            {
                if (_colsort_standard_pixel_roll == null)
                {
                    _colsort_standard_pixel_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_pixel_roll.png");
                }
                return _colsort_standard_pixel_roll;
            }
        }

        public static Bitmap BtnWiredLeftDn
        {
            get
            {
                if (_btn_wired_left_dn == null)
                {
                    _btn_wired_left_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left_dn.png");
                }
                return _btn_wired_left_dn;
            }
        }

        /// <summary>
        /// The minimize button has three images, plain, _roll and _dn, all loaded from the Window
        /// folder.
        /// </summary>
        public static Bitmap BtnMinimizeRoll
        {
            get
            {
                if (_btn_minimize_roll == null)
                {
                    _btn_minimize_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_minimize_roll.png");
                }
                return _btn_minimize_roll;
            }
        }

        /// <summary>
        /// ColsortDivider is a single image with no roll or pressed forms, unlike the sort pieces
        /// around it.
        /// </summary>
        public static Bitmap ColsortDivider
        {
            get
            {
                if (_colsort_divider == null)
                {
                    _colsort_divider =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_divider.png");
                }
                return _colsort_divider;
            }
        }

        /// <summary>
        /// The window close button has plain, _roll and _dn forms in the Window folder; the alert
        /// close button has the same three forms in NotifyIconAlert, as separate files.
        /// </summary>
        public static Bitmap BtnCloseRoll
        {
            get
            {
                if (_btn_close_roll == null)
                {
                    _btn_close_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_close_roll.png");
                }
                return _btn_close_roll;
            }
        }

        /// <summary>
        /// The alert close button loads "btn_o_close_roll.png" from NotifyIconAlert. It is a
        /// different file from the window's btn_close_roll.png in the Window folder.
        /// </summary>
        public static Bitmap AlertBtnCloseRoll
        {
            get
            {
                if (_alert_btn_close_roll == null)
                {
                    _alert_btn_close_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.btn_o_close_roll.png");
                }
                return _alert_btn_close_roll;
            }
        }

        /// <summary>
        /// BtnWiredLeft is the plain wired image; every other wired property appends one or two
        /// suffixes to the same btn_wired_left base name.
        /// </summary>
        public static Bitmap BtnWiredLeft
        {
            get
            {
                if (_btn_wired_left == null)
                {
                    _btn_wired_left =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left.png");
                }
                return _btn_wired_left;
            }
        }

        public static Bitmap ColsortStandardLeftRoll
        {
            get
            {
                if (_colsort_standard_left_roll == null)
                {
                    _colsort_standard_left_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_left_roll.png");
                }
                return _colsort_standard_left_roll;
            }
        }

        public static Bitmap BtnWiredLeftNa
        {
            get
            {
                if (_btn_wired_left_na == null)
                {
                    _btn_wired_left_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left_na.png");
                }
                return _btn_wired_left_na;
            }
        }

        public static Bitmap ColsortSelectedPixel
        {
            get
            {
                if (_colsort_selected_pixel == null)
                {
                    _colsort_selected_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_pixel.png");
                }
                return _colsort_selected_pixel;
            }
        }

        public static Bitmap BtnWiredLeftRollTab
        {
            get
            {
                if (_btn_wired_left_roll_tab == null)
                {
                    _btn_wired_left_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left_roll_tab.png");
                }
                return _btn_wired_left_roll_tab;
            }
        }

        public static Bitmap BtnRadioEmptyNa
        {
            get
            {
                if (_btn_radio_empty_na == null)
                {
                    _btn_radio_empty_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_empty_na.png");
                }
                return _btn_radio_empty_na;
            }
        }

        /// <summary>
        /// BtnConfigRight is the plain right config piece; its pressed forms use _down in the file
        /// name, unlike the _dn used by the config pixel piece.
        /// </summary>
        public static Bitmap BtnConfigRight
        {
            get
            {
                if (_btn_config_right == null)
                {
                    _btn_config_right =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right.png");
                }
                return _btn_config_right;
            }
        }

        /// <summary>
        /// CircleRight and CircleLeft are separate files in the Buttons folder; neither is a
        /// mirrored copy of the other at run time.
        /// </summary>
        public static Bitmap CircleRight
        {
            get
            {
                if (_circle_right == null)
                {
                    _circle_right =
                        new Bitmap(GetExecutingType(),
                            "Resources.Buttons.circle_right.png");
                }
                return _circle_right;
            }
        }

        public static Bitmap ColsortStandardRightRoll
        {
            get
            {
                if (_colsort_standard_right_roll == null)
                {
                    _colsort_standard_right_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_right_roll.png");
                }
                return _colsort_standard_right_roll;
            }
        }

        public static Bitmap BtnMinimize
        {
            get
            {
                if (_btn_minimize == null)
                {
                    _btn_minimize =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_minimize.png");
                }
                return _btn_minimize;
            }
        }

        public static Bitmap BtnConfigPixelRollTab
        {
            get
            {
                if (_btn_config_pixel_roll_tab == null)
                {
                    _btn_config_pixel_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel_roll_tab.png");
                }
                return _btn_config_pixel_roll_tab;
            }
        }

        /// <summary>
        /// WiMAXProblem returns the small .ico form; WiMAXProblemLargeIcon returns the PNG form of
        /// the same state from the Icons folder.
        /// </summary>
        public static Icon WiMAXProblem
        {
            get
            {
                if (_wimax_problem == null)
                {
                    _wimax_problem =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_problem.ico");
                }
                return _wimax_problem;
            }
        }

        public static Bitmap BtnConfigRightTab
        {
            get
            {
                if (_btn_config_right_tab == null)
                {
                    _btn_config_right_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right_tab.png");
                }
                return _btn_config_right_tab;
            }
        }

        public static Bitmap BtnConfigPixelDnTab
        {
            get
            {
                if (_btn_config_pixel_dn_tab == null)
                {
                    _btn_config_pixel_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel_dn_tab.png");
                }
                return _btn_config_pixel_dn_tab;
            }
        }

        public static Bitmap ColsortSelectedDownRight
        {
            get
            {
                if (_colsort_selected_down_right == null)
                {
                    _colsort_selected_down_right =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_down_right.png");
                }
                return _colsort_selected_down_right;
            }
        }

        public static Bitmap ColsortStandardRightDown
        {
            get
            {
                if (_colsort_standard_right_down == null)
                {
                    _colsort_standard_right_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_right_down.png");
                }
                return _colsort_standard_right_down;
            }
        }

        public static Bitmap ColsortStandardPixelDown
        {
            get
            {
                if (_colsort_standard_pixel_down == null)
                {
                    _colsort_standard_pixel_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_pixel_down.png");
                }
                return _colsort_standard_pixel_down;
            }
        }

        public static Bitmap ColsortSelectedRightRoll
        {
            get
            {
                if (_colsort_selected_right_roll == null)
                {
                    _colsort_selected_right_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_right_roll.png");
                }
                return _colsort_selected_right_roll;
            }
        }

        public static Bitmap ColsortSelectedLeft
        {
            get
            {
                if (_colsort_selected_left == null)
                {
                    _colsort_selected_left =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_left.png");
                }
                return _colsort_selected_left;
            }
        }

        public static Bitmap BtnRadioEmpty
        {
            get
            {
                if (_btn_radio_empty == null)
                {
                    _btn_radio_empty =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_empty.png");
                }
                return _btn_radio_empty;
            }
        }

        public static Bitmap ColsortSelectedDownLeft
        {
            get
            {
                if (_colsort_selected_down_left == null)
                {
                    _colsort_selected_down_left =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_down_left.png");
                }
                return _colsort_selected_down_left;
            }
        }

        public static Bitmap FrameTopLeftCorner
        {
            get
            {
                if (_frame_top_left_corner == null)
                {
                    _frame_top_left_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_top_left_corner.png");
                }
                return _frame_top_left_corner;
            }
        }

        public static Bitmap FrameBottomPixel
        {
            get
            {
                if (_frame_bottom_pixel == null)
                {
                    _frame_bottom_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_bottom_pixel.png");
                }
                return _frame_bottom_pixel;
            }
        }

        public static Bitmap BtnWiredLeftDnTab
        {
            get
            {
                if (_btn_wired_left_dn_tab == null)
                {
                    _btn_wired_left_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left_dn_tab.png");
                }
                return _btn_wired_left_dn_tab;
            }
        }

        public static Bitmap ColsortArrowDown
        {
            get
            {
                if (_colsort_arrow_down == null)
                {
                    _colsort_arrow_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_arrow_down.png");
                }
                return _colsort_arrow_down;
            }
        }

        public static Bitmap BtnRadioFullDn
        {
            get
            {
                if (_btn_radio_full_dn == null)
                {
                    _btn_radio_full_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_full_dn.png");
                }
                return _btn_radio_full_dn;
            }
        }

        /// <summary>
        /// WiMAXAvailable loads wimax_16_available.ico; its large PNG counterpart is
        /// WiMAXAvailableLargeIcon, cached in a different field.
        /// </summary>
        public static Icon WiMAXAvailable
        {
            get
            {
                if (_wimax_available == null)
                {
                    _wimax_available =
                        new Icon(GetExecutingType(),
                            "Resources.ICO.wimax_16_available.ico");
                }
                return _wimax_available;
            }
        }

        public static Bitmap FrameBottomLeftCorner
        {
            get
            {
                if (_frame_bottom_left_corner == null)
                {
                    _frame_bottom_left_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_bottom_left_corner.png");
                }
                return _frame_bottom_left_corner;
            }
        }

        public static Bitmap BtnConfigPixelNa
        {
            get
            {
                if (_btn_config_pixel_na == null)
                {
                    _btn_config_pixel_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel_na.png");
                }
                return _btn_config_pixel_na;
            }
        }

        public static Bitmap BtnRadioEmptyRoll
        {
            get
            {
                if (_btn_radio_empty_roll == null)
                {
                    _btn_radio_empty_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_empty_roll.png");
                }
                return _btn_radio_empty_roll;
            }
        }

        /// <summary>
        /// BtnConfigRightDown uses the _down spelling in both its field and its file name, while
        /// the config pixel pressed image is spelled _dn.
        /// </summary>
        public static Bitmap BtnConfigRightDown
        {
            get
            {
                if (_btn_config_right_down == null)
                {
                    _btn_config_right_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right_down.png");
                }
                return _btn_config_right_down;
            }
        }

        public static Bitmap BtnWiredLeftRoll
        {
            get
            {
                if (_btn_wired_left_roll == null)
                {
                    _btn_wired_left_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.Placeholder.btn_wired_left_roll.png");
                }
                return _btn_wired_left_roll;
            }
        }

        public static Bitmap BtnConfigPixelTab
        {
            get
            {
                if (_btn_config_pixel_tab == null)
                {
                    _btn_config_pixel_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel_tab.png");
                }
                return _btn_config_pixel_tab;
            }
        }

        public static Bitmap ColsortStandardLeftDown
        {
            get
            {
                if (_colsort_standard_left_down == null)
                {
                    _colsort_standard_left_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_left_down.png");
                }
                return _colsort_standard_left_down;
            }
        }

        public static Bitmap ColsortSelectedPixelRoll
        {
            get
            {
                if (_colsort_selected_pixel_roll == null)
                {
                    _colsort_selected_pixel_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_pixel_roll.png");
                }
                return _colsort_selected_pixel_roll;
            }
        }

        public static Bitmap ColsortStandardRight
        {
            get
            {
                if (_colsort_standard_right == null)
                {
                    _colsort_standard_right =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_right.png");
                }
                return _colsort_standard_right;
            }
        }

        /// <summary>
        /// NcDividerPixel is an edge strip in the Window folder, separate from ColsortDivider in
        /// the ListBox folder.
        /// </summary>
        public static Bitmap NcDividerPixel
        {
            get
            {
                if (_nc_divider_pixel == null)
                {
                    _nc_divider_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.nc_divider_pixel.png");
                }
                return _nc_divider_pixel;
            }
        }

        /// <summary>
        /// CircleLeft loads circle_left.png from the Buttons folder, alongside the help images.
        /// </summary>
        public static Bitmap CircleLeft
        {
            get
            {
                if (_circle_left == null)
                {
                    _circle_left =
                        new Bitmap(GetExecutingType(),
                            "Resources.Buttons.circle_left.png");
                }
                return _circle_left;
            }
        }

        public static Bitmap BtnConfigRightNa
        {
            get
            {
                if (_btn_config_right_na == null)
                {
                    _btn_config_right_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right_na.png");
                }
                return _btn_config_right_na;
            }
        }

        public static Bitmap ColsortSelectedPixelDown
        {
            get
            {
                if (_colsort_selected_pixel_down == null)
                {
                    _colsort_selected_pixel_down =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_pixel_down.png");
                }
                return _colsort_selected_pixel_down;
            }
        }

        /// <summary>
        /// BtnClose is the plain window close image; AlertBtnClose is its counterpart in
        /// NotifyIconAlert and loads btn_o_close.png instead.
        /// </summary>
        public static Bitmap BtnClose
        {
            get
            {
                if (_btn_close == null)
                {
                    _btn_close =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_close.png");
                }
                return _btn_close;
            }
        }

        /// <summary>
        /// The alert close button images share the "btn_o_close" prefix and differ only by their
        /// _roll and _dn suffixes.
        /// </summary>
        public static Bitmap AlertBtnClose
        {
            get
            {
                if (_alert_btn_close == null)
                {
                    _alert_btn_close =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.btn_o_close.png");
                }
                return _alert_btn_close;
            }
        }

        /// <summary>
        /// BtnCloseDn and AlertBtnCloseDn load different files from different folders, so each is
        /// cached and released on its own.
        /// </summary>
        public static Bitmap BtnCloseDn
        {
            get
            {
                if (_btn_close_dn == null)
                {
                    _btn_close_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_close_dn.png");
                }
                return _btn_close_dn;
            }
        }

        public static Bitmap AlertBtnCloseDn
        {
            get
            {
                if (_alert_btn_close_dn == null)
                {
                    _alert_btn_close_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.btn_o_close_dn.png");
                }
                return _alert_btn_close_dn;
            }
        }

        public static Bitmap BtnConfigPixel
        {
            get
            {
                if (_btn_config_pixel == null)
                {
                    _btn_config_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel.png");
                }
                return _btn_config_pixel;
            }
        }

        public static Bitmap FrameTopRightCorner
        {
            get
            {
                if (_frame_top_right_corner == null)
                {
                    _frame_top_right_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_top_right_corner.png");
                }
                return _frame_top_right_corner;
            }
        }

        public static Bitmap BtnConfigRightDownTab
        {
            get
            {
                if (_btn_config_right_down_tab == null)
                {
                    _btn_config_right_down_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_right_down_tab.png");
                }
                return _btn_config_right_down_tab;
            }
        }

        public static Bitmap BtnRadioFullNa
        {
            get
            {
                if (_btn_radio_full_na == null)
                {
                    _btn_radio_full_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_full_na.png");
                }
                return _btn_radio_full_na;
            }
        }

        public static Bitmap BtnMinimizeDn
        {
            get
            {
                if (_btn_minimize_dn == null)
                {
                    _btn_minimize_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_minimize_dn.png");
                }
                return _btn_minimize_dn;
            }
        }

        public static Bitmap FrameRightPixel
        {
            get
            {
                if (_frame_right_pixel == null)
                {
                    _frame_right_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_right_pixel.png");
                }
                return _frame_right_pixel;
            }
        }

        public static Bitmap ColsortSelectedRight
        {
            get
            {
                if (_colsort_selected_right == null)
                {
                    _colsort_selected_right =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_selected_right.png");
                }
                return _colsort_selected_right;
            }
        }

        /// <summary>
        /// FrameTopPixel is also reached through Unscaled.FrameTopPixel; the first read through
        /// either name loads the image, and both names then return that one Bitmap.
        /// </summary>
        public static Bitmap FrameTopPixel
        {
            get
            {
                if (_frame_top_pixel == null)
                {
                    _frame_top_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.frame_top_pixel.png");
                }
                return _frame_top_pixel;
            }
        }

        public static Bitmap BtnConfigPixelDn
        {
            get
            {
                if (_btn_config_pixel_dn == null)
                {
                    _btn_config_pixel_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel_dn.png");
                }
                return _btn_config_pixel_dn;
            }
        }

        public static Bitmap ColsortStandardLeft
        {
            get
            {
                if (_colsort_standard_left == null)
                {
                    _colsort_standard_left =
                        new Bitmap(GetExecutingType(),
                            "Resources.ListBox.colsort_standard_left.png");
                }
                return _colsort_standard_left;
            }
        }

        public static Bitmap BtnRadioFullRoll
        {
            get
            {
                if (_btn_radio_full_roll == null)
                {
                    _btn_radio_full_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.RadioButtons.btn_radio_full_roll.png");
                }
                return _btn_radio_full_roll;
            }
        }

        public static Bitmap BtnConfigPixelRoll
        {
            get
            {
                if (_btn_config_pixel_roll == null)
                {
                    _btn_config_pixel_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.MediaButtons.btn_config_pixel_roll.png");
                }
                return _btn_config_pixel_roll;
            }
        }

        /// <summary>
        /// The alert frame files have the same names as the window frame files. Only the
        /// NotifyIconAlert folder segment tells the two sets apart, so that segment must not be
        /// dropped.
        /// </summary>
        public static Bitmap AlertFrameBottomLeftCorner
        {
            // Reading AlertFrameBottomLeftCorner never loads FrameBottomLeftCorner, even though
            // both read a file named frame_bottom_left_corner.png; the folder segments make them
            // different resources.
            get
            {
                if (_alertframe_bottom_left_corner == null)
                {
                    _alertframe_bottom_left_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_bottom_left_corner.png");
                }
                return _alertframe_bottom_left_corner;
            }
        }

        public static Bitmap AlertFrameBottomRightCorner
        {
            get
            {
                if (_alertframe_bottom_right_corner == null)
                {
                    _alertframe_bottom_right_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_bottom_right_corner.png");
                }
                return _alertframe_bottom_right_corner;
            }
        }

        public static Bitmap AlertFrameRightPixel
        {
            get
            {
                if (_alertframe_right_pixel == null)
                {
                    _alertframe_right_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_right_pixel.png");
                }
                return _alertframe_right_pixel;
            }
        }

        public static Bitmap AlertFrameBottomPixel
        {
            get
            {
                if (_alertframe_bottom_pixel == null)
                {
                    _alertframe_bottom_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_bottom_pixel.png");
                }
                return _alertframe_bottom_pixel;
            }
        }

        public static Bitmap AlertFrameLeftPixel
        {
            get
            {
                if (_alertframe_left_pixel == null)
                {
                    _alertframe_left_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_left_pixel.png");
                }
                return _alertframe_left_pixel;
            }
        }

        public static Bitmap AlertFrameTopLeftCorner
        {
            get
            {
                if (_alertframe_top_left_corner == null)
                {
                    _alertframe_top_left_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_top_left_corner.png");
                }
                return _alertframe_top_left_corner;
            }
        }

        public static Bitmap AlertFrameTopPixel
        {
            get
            {
                if (_alertframe_top_pixel == null)
                {
                    _alertframe_top_pixel =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_top_pixel.png");
                }
                return _alertframe_top_pixel;
            }
        }

        public static Bitmap AlertFrameTopRightCorner
        {
            get
            {
                if (_alertframe_top_right_corner == null)
                {
                    _alertframe_top_right_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.NotifyIconAlert.frame_top_right_corner.png");
                }
                return _alertframe_top_right_corner;
            }
        }

        /// <summary>
        /// The push button pieces load from the PushButtons folder. Each colour (red, grn, blue)
        /// has left, mid, pixel and right pieces, and each piece has plain, _dn, _roll and _tab
        /// variants.
        /// </summary>
        public static Bitmap BtnRedRightGryRollTab
        {
            // BtnRedRightGryRollTab resolves to
            // Resources.PushButtons.btn_red_right_gry_roll_tab.png. The name joins colour, piece,
            // gry, state and tab in that order, which is the pattern for all 72 coloured push
            // button files.
            get
            {
                if (_btn_red_right_gry_roll_tab == null)
                {
                    _btn_red_right_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_right_gry_roll_tab.png");
                }
                return _btn_red_right_gry_roll_tab;
            }
        }

        public static Bitmap BtnBlueMidGryRoll
        {
            get
            {
                if (_btn_blue_mid_gry_roll == null)
                {
                    _btn_blue_mid_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_mid_gry_roll.png");
                }
                return _btn_blue_mid_gry_roll;
            }
        }

        /// <summary>
        /// The pixel piece is a separate file from the mid piece for each colour, so BtnRedPixelGry
        /// and BtnRedMidGry are loaded and cached independently.
        /// </summary>
        public static Bitmap BtnRedPixelGry
        {
            get
            {
                if (_btn_red_pixel_gry == null)
                {
                    _btn_red_pixel_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_pixel_gry.png");
                }
                return _btn_red_pixel_gry;
            }
        }

        public static Bitmap BtnBlueMidGryTab
        {
            get
            {
                if (_btn_blue_mid_gry_tab == null)
                {
                    _btn_blue_mid_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_mid_gry_tab.png");
                }
                return _btn_blue_mid_gry_tab;
            }
        }

        public static Bitmap BtnRedRightGryDn
        {
            get
            {
                if (_btn_red_right_gry_dn == null)
                {
                    _btn_red_right_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_right_gry_dn.png");
                }
                return _btn_red_right_gry_dn;
            }
        }

        public static Bitmap BtnBlueLeftGryTab
        {
            get
            {
                if (_btn_blue_left_gry_tab == null)
                {
                    _btn_blue_left_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_left_gry_tab.png");
                }
                return _btn_blue_left_gry_tab;
            }
        }

        /// <summary>
        /// The greyd chr_lan pieces are a separate set of four (left, mid, pixel, right) in the
        /// same PushButtons folder, with no state variants.
        /// </summary>
        public static Bitmap BtnGreydLeftChrLan
        {
            // BtnGreydLeftChrLan loads btn_greyd_left_chr_lan.png. The greyd pieces use chr_lan
            // where the coloured pieces use gry plus a state suffix.
            get
            {
                if (_btn_greyd_left_chr_lan == null)
                {
                    _btn_greyd_left_chr_lan =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_greyd_left_chr_lan.png");
                }
                return _btn_greyd_left_chr_lan;
            }
        }

        public static Bitmap BtnRedLeftGryDn
        {
            get
            {
                if (_btn_red_left_gry_dn == null)
                {
                    _btn_red_left_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_left_gry_dn.png");
                }
                return _btn_red_left_gry_dn;
            }
        }

        public static Bitmap BtnBlueLeftGryRoll
        {
            get
            {
                if (_btn_blue_left_gry_roll == null)
                {
                    _btn_blue_left_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_left_gry_roll.png");
                }
                return _btn_blue_left_gry_roll;
            }
        }

        public static Bitmap BtnGrnMidGryRollTab
        {
            get
            {
                if (_btn_grn_mid_gry_roll_tab == null)
                {
                    _btn_grn_mid_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_mid_gry_roll_tab.png");
                }
                return _btn_grn_mid_gry_roll_tab;
            }
        }

        public static Bitmap BtnGrnMidGryTab
        {
            get
            {
                if (_btn_grn_mid_gry_tab == null)
                {
                    _btn_grn_mid_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_mid_gry_tab.png");
                }
                return _btn_grn_mid_gry_tab;
            }
        }

        public static Bitmap BtnRedLeftGry
        {
            get
            {
                if (_btn_red_left_gry == null)
                {
                    _btn_red_left_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_left_gry.png");
                }
                return _btn_red_left_gry;
            }
        }

        public static Bitmap BtnGrnRightGryDn
        {
            get
            {
                if (_btn_grn_right_gry_dn == null)
                {
                    _btn_grn_right_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_right_gry_dn.png");
                }
                return _btn_grn_right_gry_dn;
            }
        }

        public static Bitmap BtnGrnLeftGry
        {
            get
            {
                if (_btn_grn_left_gry == null)
                {
                    _btn_grn_left_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_left_gry.png");
                }
                return _btn_grn_left_gry;
            }
        }

        public static Bitmap BtnRedPixelGryDn
        {
            get
            {
                if (_btn_red_pixel_gry_dn == null)
                {
                    _btn_red_pixel_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_pixel_gry_dn.png");
                }
                return _btn_red_pixel_gry_dn;
            }
        }

        public static Bitmap BtnRedPixelGryDnTab
        {
            get
            {
                if (_btn_red_pixel_gry_dn_tab == null)
                {
                    _btn_red_pixel_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_pixel_gry_dn_tab.png");
                }
                return _btn_red_pixel_gry_dn_tab;
            }
        }

        public static Bitmap BtnRedMidGryTab
        {
            get
            {
                if (_btn_red_mid_gry_tab == null)
                {
                    _btn_red_mid_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_mid_gry_tab.png");
                }
                return _btn_red_mid_gry_tab;
            }
        }

        /// <summary>
        /// BtnGreydMidChrLan is the mid piece of the greyd set; there is no roll, pressed or tab
        /// form of it.
        /// </summary>
        public static Bitmap BtnGreydMidChrLan
        {
            get
            {
                if (_btn_greyd_mid_chr_lan == null)
                {
                    _btn_greyd_mid_chr_lan =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_greyd_mid_chr_lan.png");
                }
                return _btn_greyd_mid_chr_lan;
            }
        }

        public static Bitmap BtnBluePixelGryDn
        {
            get
            {
                if (_btn_blue_pixel_gry_dn == null)
                {
                    _btn_blue_pixel_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_pixel_gry_dn.png");
                }
                return _btn_blue_pixel_gry_dn;
            }
        }

        public static Bitmap BtnGrnPixelGryRollTab
        {
            get
            {
                if (_btn_grn_pixel_gry_roll_tab == null)
                {
                    _btn_grn_pixel_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_pixel_gry_roll_tab.png");
                }
                return _btn_grn_pixel_gry_roll_tab;
            }
        }

        public static Bitmap BtnBlueLeftGry
        {
            get
            {
                if (_btn_blue_left_gry == null)
                {
                    _btn_blue_left_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_left_gry.png");
                }
                return _btn_blue_left_gry;
            }
        }

        public static Bitmap BtnRedMidGryRoll
        {
            get
            {
                if (_btn_red_mid_gry_roll == null)
                {
                    _btn_red_mid_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_mid_gry_roll.png");
                }
                return _btn_red_mid_gry_roll;
            }
        }

        public static Bitmap BtnBluePixelGryRollTab
        {
            get
            {
                if (_btn_blue_pixel_gry_roll_tab == null)
                {
                    _btn_blue_pixel_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_pixel_gry_roll_tab.png");
                }
                return _btn_blue_pixel_gry_roll_tab;
            }
        }

        public static Bitmap BtnGrnRightGryRollTab
        {
            get
            {
                if (_btn_grn_right_gry_roll_tab == null)
                {
                    _btn_grn_right_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_right_gry_roll_tab.png");
                }
                return _btn_grn_right_gry_roll_tab;
            }
        }

        public static Bitmap BtnBlueRightGry
        {
            get
            {
                if (_btn_blue_right_gry == null)
                {
                    _btn_blue_right_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_right_gry.png");
                }
                return _btn_blue_right_gry;
            }
        }

        public static Bitmap BtnRedRightGryTab
        {
            get
            {
                if (_btn_red_right_gry_tab == null)
                {
                    _btn_red_right_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_right_gry_tab.png");
                }
                return _btn_red_right_gry_tab;
            }
        }

        public static Bitmap BtnRedLeftGryRollTab
        {
            get
            {
                if (_btn_red_left_gry_roll_tab == null)
                {
                    _btn_red_left_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_left_gry_roll_tab.png");
                }
                return _btn_red_left_gry_roll_tab;
            }
        }

        public static Bitmap BtnBlueMidGry
        {
            get
            {
                if (_btn_blue_mid_gry == null)
                {
                    _btn_blue_mid_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_mid_gry.png");
                }
                return _btn_blue_mid_gry;
            }
        }

        public static Bitmap BtnRedPixelGryRollTab
        {
            get
            {
                if (_btn_red_pixel_gry_roll_tab == null)
                {
                    _btn_red_pixel_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_pixel_gry_roll_tab.png");
                }
                return _btn_red_pixel_gry_roll_tab;
            }
        }

        public static Bitmap BtnRedMidGryDn
        {
            get
            {
                if (_btn_red_mid_gry_dn == null)
                {
                    _btn_red_mid_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_mid_gry_dn.png");
                }
                return _btn_red_mid_gry_dn;
            }
        }

        public static Bitmap BtnBluePixelGryDnTab
        {
            get
            {
                if (_btn_blue_pixel_gry_dn_tab == null)
                {
                    _btn_blue_pixel_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_pixel_gry_dn_tab.png");
                }
                return _btn_blue_pixel_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnRightGry
        {
            get
            {
                if (_btn_grn_right_gry == null)
                {
                    _btn_grn_right_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_right_gry.png");
                }
                return _btn_grn_right_gry;
            }
        }

        public static Bitmap BtnBlueLeftGryDn
        {
            get
            {
                if (_btn_blue_left_gry_dn == null)
                {
                    _btn_blue_left_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_left_gry_dn.png");
                }
                return _btn_blue_left_gry_dn;
            }
        }

        public static Bitmap BtnBlueRightGryRollTab
        {
            get
            {
                if (_btn_blue_right_gry_roll_tab == null)
                {
                    _btn_blue_right_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_right_gry_roll_tab.png");
                }
                return _btn_blue_right_gry_roll_tab;
            }
        }

        public static Bitmap BtnGrnPixelGry
        {
            get
            {
                if (_btn_grn_pixel_gry == null)
                {
                    _btn_grn_pixel_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_pixel_gry.png");
                }
                return _btn_grn_pixel_gry;
            }
        }

        public static Bitmap BtnBlueLeftGryRollTab
        {
            get
            {
                if (_btn_blue_left_gry_roll_tab == null)
                {
                    _btn_blue_left_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_left_gry_roll_tab.png");
                }
                return _btn_blue_left_gry_roll_tab;
            }
        }

        public static Bitmap BtnRedMidGry
        {
            get
            {
                if (_btn_red_mid_gry == null)
                {
                    _btn_red_mid_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_mid_gry.png");
                }
                return _btn_red_mid_gry;
            }
        }

        public static Bitmap BtnGrnMidGry
        {
            get
            {
                if (_btn_grn_mid_gry == null)
                {
                    _btn_grn_mid_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_mid_gry.png");
                }
                return _btn_grn_mid_gry;
            }
        }

        public static Bitmap BtnBlueRightGryTab
        {
            get
            {
                if (_btn_blue_right_gry_tab == null)
                {
                    _btn_blue_right_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_right_gry_tab.png");
                }
                return _btn_blue_right_gry_tab;
            }
        }

        public static Bitmap BtnBluePixelGryRoll
        {
            get
            {
                if (_btn_blue_pixel_gry_roll == null)
                {
                    _btn_blue_pixel_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_pixel_gry_roll.png");
                }
                return _btn_blue_pixel_gry_roll;
            }
        }

        public static Bitmap BtnBlueMidGryDnTab
        {
            get
            {
                if (_btn_blue_mid_gry_dn_tab == null)
                {
                    _btn_blue_mid_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_mid_gry_dn_tab.png");
                }
                return _btn_blue_mid_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnMidGryDnTab
        {
            get
            {
                if (_btn_grn_mid_gry_dn_tab == null)
                {
                    _btn_grn_mid_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_mid_gry_dn_tab.png");
                }
                return _btn_grn_mid_gry_dn_tab;
            }
        }

        public static Bitmap BtnRedMidGryDnTab
        {
            get
            {
                if (_btn_red_mid_gry_dn_tab == null)
                {
                    _btn_red_mid_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_mid_gry_dn_tab.png");
                }
                return _btn_red_mid_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnLeftGryRollTab
        {
            get
            {
                if (_btn_grn_left_gry_roll_tab == null)
                {
                    _btn_grn_left_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_left_gry_roll_tab.png");
                }
                return _btn_grn_left_gry_roll_tab;
            }
        }

        public static Bitmap BtnRedLeftGryTab
        {
            get
            {
                if (_btn_red_left_gry_tab == null)
                {
                    _btn_red_left_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_left_gry_tab.png");
                }
                return _btn_red_left_gry_tab;
            }
        }

        public static Bitmap BtnBlueLeftGryDnTab
        {
            get
            {
                if (_btn_blue_left_gry_dn_tab == null)
                {
                    _btn_blue_left_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_left_gry_dn_tab.png");
                }
                return _btn_blue_left_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnLeftGryTab
        {
            get
            {
                if (_btn_grn_left_gry_tab == null)
                {
                    _btn_grn_left_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_left_gry_tab.png");
                }
                return _btn_grn_left_gry_tab;
            }
        }

        public static Bitmap BtnBlueRightGryDnTab
        {
            get
            {
                if (_btn_blue_right_gry_dn_tab == null)
                {
                    _btn_blue_right_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_right_gry_dn_tab.png");
                }
                return _btn_blue_right_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnLeftGryDnTab
        {
            get
            {
                if (_btn_grn_left_gry_dn_tab == null)
                {
                    _btn_grn_left_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_left_gry_dn_tab.png");
                }
                return _btn_grn_left_gry_dn_tab;
            }
        }

        public static Bitmap BtnRedPixelGryRoll
        {
            get
            {
                if (_btn_red_pixel_gry_roll == null)
                {
                    _btn_red_pixel_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_pixel_gry_roll.png");
                }
                return _btn_red_pixel_gry_roll;
            }
        }

        public static Bitmap BtnGrnMidGryRoll
        {
            get
            {
                if (_btn_grn_mid_gry_roll == null)
                {
                    _btn_grn_mid_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_mid_gry_roll.png");
                }
                return _btn_grn_mid_gry_roll;
            }
        }

        public static Bitmap BtnGrnMidGryDn
        {
            get
            {
                if (_btn_grn_mid_gry_dn == null)
                {
                    _btn_grn_mid_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_mid_gry_dn.png");
                }
                return _btn_grn_mid_gry_dn;
            }
        }

        public static Bitmap BtnBlueMidGryRollTab
        {
            get
            {
                if (_btn_blue_mid_gry_roll_tab == null)
                {
                    _btn_blue_mid_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_mid_gry_roll_tab.png");
                }
                return _btn_blue_mid_gry_roll_tab;
            }
        }

        public static Bitmap BtnBluePixelGryTab
        {
            get
            {
                if (_btn_blue_pixel_gry_tab == null)
                {
                    _btn_blue_pixel_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_pixel_gry_tab.png");
                }
                return _btn_blue_pixel_gry_tab;
            }
        }

        public static Bitmap BtnBluePixelGry
        {
            get
            {
                if (_btn_blue_pixel_gry == null)
                {
                    _btn_blue_pixel_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_pixel_gry.png");
                }
                return _btn_blue_pixel_gry;
            }
        }

        public static Bitmap BtnBlueMidGryDn
        {
            get
            {
                if (_btn_blue_mid_gry_dn == null)
                {
                    _btn_blue_mid_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_mid_gry_dn.png");
                }
                return _btn_blue_mid_gry_dn;
            }
        }

        public static Bitmap BtnGrnLeftGryDn
        {
            get
            {
                if (_btn_grn_left_gry_dn == null)
                {
                    _btn_grn_left_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_left_gry_dn.png");
                }
                return _btn_grn_left_gry_dn;
            }
        }

        public static Bitmap BtnGrnPixelGryTab
        {
            get
            {
                if (_btn_grn_pixel_gry_tab == null)
                {
                    _btn_grn_pixel_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_pixel_gry_tab.png");
                }
                return _btn_grn_pixel_gry_tab;
            }
        }

        public static Bitmap BtnRedLeftGryDnTab
        {
            get
            {
                if (_btn_red_left_gry_dn_tab == null)
                {
                    _btn_red_left_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_left_gry_dn_tab.png");
                }
                return _btn_red_left_gry_dn_tab;
            }
        }

        public static Bitmap BtnRedLeftGryRoll
        {
            get
            {
                if (_btn_red_left_gry_roll == null)
                {
                    _btn_red_left_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_left_gry_roll.png");
                }
                return _btn_red_left_gry_roll;
            }
        }

        /// <summary>
        /// BtnGreydRightChrLan completes the left, mid and right greyd pieces; the pixel piece is
        /// BtnGreydPixelChrLan.
        /// </summary>
        public static Bitmap BtnGreydRightChrLan
        {
            get
            {
                if (_btn_greyd_right_chr_lan == null)
                {
                    _btn_greyd_right_chr_lan =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_greyd_right_chr_lan.png");
                }
                return _btn_greyd_right_chr_lan;
            }
        }

        public static Bitmap BtnRedPixelGryTab
        {
            get
            {
                if (_btn_red_pixel_gry_tab == null)
                {
                    _btn_red_pixel_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_pixel_gry_tab.png");
                }
                return _btn_red_pixel_gry_tab;
            }
        }

        public static Bitmap BtnBlueRightGryDn
        {
            get
            {
                if (_btn_blue_right_gry_dn == null)
                {
                    _btn_blue_right_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_right_gry_dn.png");
                }
                return _btn_blue_right_gry_dn;
            }
        }

        public static Bitmap BtnGreydPixelChrLan
        {
            get
            {
                if (_btn_greyd_pixel_chr_lan == null)
                {
                    _btn_greyd_pixel_chr_lan =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_greyd_pixel_chr_lan.png");
                }
                return _btn_greyd_pixel_chr_lan;
            }
        }

        public static Bitmap BtnGrnRightGryTab
        {
            get
            {
                if (_btn_grn_right_gry_tab == null)
                {
                    _btn_grn_right_gry_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_right_gry_tab.png");
                }
                return _btn_grn_right_gry_tab;
            }
        }

        public static Bitmap BtnGrnLeftGryRoll
        {
            get
            {
                if (_btn_grn_left_gry_roll == null)
                {
                    _btn_grn_left_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_left_gry_roll.png");
                }
                return _btn_grn_left_gry_roll;
            }
        }

        public static Bitmap BtnBlueRightGryRoll
        {
            get
            {
                if (_btn_blue_right_gry_roll == null)
                {
                    _btn_blue_right_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_blue_right_gry_roll.png");
                }
                return _btn_blue_right_gry_roll;
            }
        }

        public static Bitmap BtnRedMidGryRollTab
        {
            get
            {
                if (_btn_red_mid_gry_roll_tab == null)
                {
                    _btn_red_mid_gry_roll_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_mid_gry_roll_tab.png");
                }
                return _btn_red_mid_gry_roll_tab;
            }
        }

        public static Bitmap BtnRedRightGry
        {
            get
            {
                if (_btn_red_right_gry == null)
                {
                    _btn_red_right_gry =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_right_gry.png");
                }
                return _btn_red_right_gry;
            }
        }

        public static Bitmap BtnGrnPixelGryDnTab
        {
            get
            {
                if (_btn_grn_pixel_gry_dn_tab == null)
                {
                    _btn_grn_pixel_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_pixel_gry_dn_tab.png");
                }
                return _btn_grn_pixel_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnRightGryRoll
        {
            get
            {
                if (_btn_grn_right_gry_roll == null)
                {
                    _btn_grn_right_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_right_gry_roll.png");
                }
                return _btn_grn_right_gry_roll;
            }
        }

        public static Bitmap BtnGrnRightGryDnTab
        {
            get
            {
                if (_btn_grn_right_gry_dn_tab == null)
                {
                    _btn_grn_right_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_right_gry_dn_tab.png");
                }
                return _btn_grn_right_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnPixelGryRoll
        {
            get
            {
                if (_btn_grn_pixel_gry_roll == null)
                {
                    _btn_grn_pixel_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_pixel_gry_roll.png");
                }
                return _btn_grn_pixel_gry_roll;
            }
        }

        public static Bitmap BtnRedRightGryDnTab
        {
            get
            {
                if (_btn_red_right_gry_dn_tab == null)
                {
                    _btn_red_right_gry_dn_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_right_gry_dn_tab.png");
                }
                return _btn_red_right_gry_dn_tab;
            }
        }

        public static Bitmap BtnGrnPixelGryDn
        {
            get
            {
                if (_btn_grn_pixel_gry_dn == null)
                {
                    _btn_grn_pixel_gry_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_grn_pixel_gry_dn.png");
                }
                return _btn_grn_pixel_gry_dn;
            }
        }

        public static Bitmap BtnRedRightGryRoll
        {
            get
            {
                if (_btn_red_right_gry_roll == null)
                {
                    _btn_red_right_gry_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.PushButtons.btn_red_right_gry_roll.png");
                }
                return _btn_red_right_gry_roll;
            }
        }

        /// <summary>
        /// The logo comes from the Logos folder, which no other property in this class reads.
        /// </summary>
        public static Bitmap IntelLogo
        {
            get
            {
                if (_intel_logo == null)
                {
                    _intel_logo =
                        new Bitmap(GetExecutingType(),
                            "Resources.Logos.intel_logo.png");
                }
                return _intel_logo;
            }
        }

        /// <summary>
        /// WiMAXIconAndTitle loads one Bitmap from the Window folder; there is no state variant of
        /// it.
        /// </summary>
        public static Bitmap WiMAXIconAndTitle
        {
            get
            {
                if (_wimax_icon_and_title == null)
                {
                    _wimax_icon_and_title =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.wimax_icon_and_title.png");
                }
                return _wimax_icon_and_title;
            }
        }

        /// <summary>
        /// One Bitmap holds every frame of the connecting animation. Because the object is shared,
        /// animating it in one control moves the current frame for all controls that hold it.
        /// </summary>
        public static Bitmap ConnectingAnimatedGif
        {
            // The first read decodes the whole GIF into one Bitmap; every frame is held in that
            // single object from then on.
            get
            {
                if (_wimax_48_connecting_anim == null)
                {
                    _wimax_48_connecting_anim =
                        new Bitmap(GetExecutingType(),
                            "Resources.AnimatedGifs.wimax_48_connecting_anim.gif");
                }
                return _wimax_48_connecting_anim;
            }
        }

        /// <summary>
        /// The searching animation follows the same rule as the connecting animation: all frames
        /// live in one shared Bitmap.
        /// </summary>
        public static Bitmap SearchingAnimatedGif
        {
            get
            {
                if (_wimax_48_searching_anim == null)
                {
                    _wimax_48_searching_anim =
                        new Bitmap(GetExecutingType(),
                            "Resources.AnimatedGifs.wimax_48_searching_anim.gif");
                }
                return _wimax_48_searching_anim;
            }
        }

        /// <summary>
        /// This PNG is the large form of the available state. It comes from Resources.Icons, not
        /// from the ICO folder.
        /// </summary>
        public static Bitmap WiMAXAvailableLargeIcon
        {
            // WiMAXAvailableLargeIcon reads wimax_available.png from the Icons folder, without the
            // 16 that the small .ico name carries.
            get
            {
                if (_wimax_available_largeicon == null)
                {
                    _wimax_available_largeicon =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.wimax_available.png");
                }
                return _wimax_available_largeicon;
            }
        }

        public static Bitmap WiMAXNotAvailableLargeIcon
        {
            get
            {
                if (_wimax_not_available_largeicon == null)
                {
                    _wimax_not_available_largeicon =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.wimax_not_available.png");
                }
                return _wimax_not_available_largeicon;
            }
        }

        public static Bitmap WiMAXOffLargeIcon
        {
            get
            {
                if (_wimax_off_largeicon == null)
                {
                    _wimax_off_largeicon =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.wimax_off.png");
                }
                return _wimax_off_largeicon;
            }
        }

        public static Bitmap WiMAXProblemLargeIcon
        {
            get
            {
                if (_wimax_problem_largeicon == null)
                {
                    _wimax_problem_largeicon =
                        new Bitmap(GetExecutingType(),
                            "Resources.Icons.wimax_problem.png");
                }
                return _wimax_problem_largeicon;
            }
        }

        /// <summary>
        /// The expanded and contracted corner buttons come in plain, _dn and _roll variants, all in
        /// the Window folder.
        /// </summary>
        public static Bitmap BtnExpandedCorner
        {
            // BtnExpandedCorner and BtnContractedCorner have the same three forms, plain, _dn and
            // _roll, each loaded from its own file.
            get
            {
                if (_btn_expanded_corner == null)
                {
                    _btn_expanded_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_expanded_corner.png");
                }
                return _btn_expanded_corner;
            }
        }

        public static Bitmap BtnExpandedCornerDn
        {
            get
            {
                if (_btn_expanded_corner_dn == null)
                {
                    _btn_expanded_corner_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_expanded_corner_dn.png");
                }
                return _btn_expanded_corner_dn;
            }
        }

        public static Bitmap BtnExpandedCornerRoll
        {
            get
            {
                if (_btn_expanded_corner_roll == null)
                {
                    _btn_expanded_corner_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_expanded_corner_roll.png");
                }
                return _btn_expanded_corner_roll;
            }
        }

        /// <summary>
        /// BtnContractedCorner loads btn_contracted_corner.png from the Window folder; it is not
        /// derived from the expanded corner image.
        /// </summary>
        public static Bitmap BtnContractedCorner
        {
            get
            {
                if (_btn_contracted_corner == null)
                {
                    _btn_contracted_corner =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_contracted_corner.png");
                }
                return _btn_contracted_corner;
            }
        }

        public static Bitmap BtnContractedCornerDn
        {
            get
            {
                if (_btn_contracted_corner_dn == null)
                {
                    _btn_contracted_corner_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_contracted_corner_dn.png");
                }
                return _btn_contracted_corner_dn;
            }
        }

        public static Bitmap BtnContractedCornerRoll
        {
            get
            {
                if (_btn_contracted_corner_roll == null)
                {
                    _btn_contracted_corner_roll =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.btn_contracted_corner_roll.png");
                }
                return _btn_contracted_corner_roll;
            }
        }

        /// <summary>
        /// "Chrome.png" is capitalised. The lookup is case-sensitive, so the string must match that
        /// casing.
        /// </summary>
        public static Bitmap ChromeBackground
        {
            // ChromeBackground and ChromeNoSeparatorBackground are whole backgrounds, each loaded
            // and cached independently.
            get
            {
                if (_chrome_background == null)
                {
                    _chrome_background =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.Chrome.png");
                }
                return _chrome_background;
            }
        }

        /// <summary>
        /// "ChromeNoSeparator.png" is also capitalised, unlike the lower-case names around it.
        /// </summary>
        public static Bitmap ChromeNoSeparatorBackground
        {
            get
            {
                if (_chrome_noseparator_background == null)
                {
                    _chrome_noseparator_background =
                        new Bitmap(GetExecutingType(),
                            "Resources.Window.ChromeNoSeparator.png");
                }
                return _chrome_noseparator_background;
            }
        }
        
        /// <summary>
        /// The tab pieces load from the Tab folder. The left and right pieces come in round and
        /// square shapes, with a pixel piece between them.
        /// </summary>
        public static Bitmap TabLeftRoundDN
        {
            // Tab property names capitalise the state (DN, NA, UP) while the files are lower case;
            // tab_left_round_dn.png is the file behind TabLeftRoundDN.
            get
            {
                if (_tab_left_round_dn == null)
                {
                    _tab_left_round_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_dn.png");
                }
                return _tab_left_round_dn;
            }
        }

        public static Bitmap TabLeftRoundNA
        {
            get
            {
                if (_tab_left_round_na == null)
                {
                    _tab_left_round_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_na.png");
                }
                return _tab_left_round_na;
            }
        }

        public static Bitmap TabLeftRoundRollDN
        {
            get
            {
                if (_tab_left_round_roll_dn == null)
                {
                    _tab_left_round_roll_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_roll_dn.png");
                }
                return _tab_left_round_roll_dn;
            }
        }

        /// <summary>
        /// Each tab piece has two roll images, roll_up and roll_dn, loaded from separate files, so
        /// the roll image chosen depends on whether the up or dn form applies.
        /// </summary>
        public static Bitmap TabLeftRoundRollUP
        {
            get
            {
                if (_tab_left_round_roll_up == null)
                {
                    _tab_left_round_roll_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_roll_up.png");
                }
                return _tab_left_round_roll_up;
            }
        }

        public static Bitmap TabLeftRoundSelected
        {
            get
            {
                if (_tab_left_round_selected == null)
                {
                    _tab_left_round_selected =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_selected.png");
                }
                return _tab_left_round_selected;
            }
        }

        /// <summary>
        /// The embedded file ends in "selected_t.png", not "selected_tab.png". The same short
        /// suffix is used for the pixel and right round selected tabs.
        /// </summary>
        public static Bitmap TabLeftRoundSelectedTab
        {
            get
            {
                if (_tab_left_round_selected_tab == null)
                {
                    _tab_left_round_selected_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_selected_t.png");
                }
                return _tab_left_round_selected_tab;
            }
        }

        public static Bitmap TabLeftRoundUP
        {
            get
            {
                if (_tab_left_round_up == null)
                {
                    _tab_left_round_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_round_up.png");
                }
                return _tab_left_round_up;
            }
        }

        /// <summary>
        /// The square tab pieces have no selected forms, so only five properties exist for each
        /// square side: DN, NA, RollDN, RollUP and UP.
        /// </summary>
        public static Bitmap TabLeftSquareDN
        {
            get
            {
                if (_tab_left_square_dn == null)
                {
                    _tab_left_square_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_square_dn.png");
                }
                return _tab_left_square_dn;
            }
        }

        public static Bitmap TabLeftSquareNA
        {
            get
            {
                if (_tab_left_square_na == null)
                {
                    _tab_left_square_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_square_na.png");
                }
                return _tab_left_square_na;
            }
        }

        public static Bitmap TabLeftSquareRollDN
        {
            get
            {
                if (_tab_left_square_roll_dn == null)
                {
                    _tab_left_square_roll_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_square_roll_dn.png");
                }
                return _tab_left_square_roll_dn;
            }
        }

        public static Bitmap TabLeftSquareRollUP
        {
            get
            {
                if (_tab_left_square_roll_up == null)
                {
                    _tab_left_square_roll_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_square_roll_up.png");
                }
                return _tab_left_square_roll_up;
            }
        }

        public static Bitmap TabLeftSquareUP
        {
            get
            {
                if (_tab_left_square_up == null)
                {
                    _tab_left_square_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_left_square_up.png");
                }
                return _tab_left_square_up;
            }
        }

        /// <summary>
        /// The pixel tab piece has the same seven forms as the round pieces, including Selected and
        /// SelectedTab.
        /// </summary>
        public static Bitmap TabPixelDN
        {
            get
            {
                if (_tab_pixel_dn == null)
                {
                    _tab_pixel_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_dn.png");
                }
                return _tab_pixel_dn;
            }
        }

        public static Bitmap TabPixelNA
        {
            get
            {
                if (_tab_pixel_na == null)
                {
                    _tab_pixel_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_na.png");
                }
                return _tab_pixel_na;
            }
        }

        public static Bitmap TabPixelRollDN
        {
            get
            {
                if (_tab_pixel_roll_dn == null)
                {
                    _tab_pixel_roll_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_roll_dn.png");
                }
                return _tab_pixel_roll_dn;
            }
        }

        public static Bitmap TabPixelRollUP
        {
            get
            {
                if (_tab_pixel_roll_up == null)
                {
                    _tab_pixel_roll_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_roll_up.png");
                }
                return _tab_pixel_roll_up;
            }
        }

        public static Bitmap TabPixelSelected
        {
            get
            {
                if (_tab_pixel_selected == null)
                {
                    _tab_pixel_selected =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_selected.png");
                }
                return _tab_pixel_selected;
            }
        }

        /// <summary>
        /// TabPixelSelectedTab loads tab_pixel_selected_t.png, using the same short _t suffix as
        /// the round selected tab pieces.
        /// </summary>
        public static Bitmap TabPixelSelectedTab
        {
            get
            {
                if (_tab_pixel_selected_tab == null)
                {
                    _tab_pixel_selected_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_selected_t.png");
                }
                return _tab_pixel_selected_tab;
            }
        }

        public static Bitmap TabPixelUP
        {
            get
            {
                if (_tab_pixel_up == null)
                {
                    _tab_pixel_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_pixel_up.png");
                }
                return _tab_pixel_up;
            }
        }

        /// <summary>
        /// The right round tab pieces mirror the left round set, seven forms each, each from its
        /// own file.
        /// </summary>
        public static Bitmap TabRightRoundDN
        {
            get
            {
                if (_tab_right_round_dn == null)
                {
                    _tab_right_round_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_dn.png");
                }
                return _tab_right_round_dn;
            }
        }

        public static Bitmap TabRightRoundNA
        {
            get
            {
                if (_tab_right_round_na == null)
                {
                    _tab_right_round_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_na.png");
                }
                return _tab_right_round_na;
            }
        }

        public static Bitmap TabRightRoundRollDN
        {
            get
            {
                if (_tab_right_round_roll_dn == null)
                {
                    _tab_right_round_roll_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_roll_dn.png");
                }
                return _tab_right_round_roll_dn;
            }
        }

        public static Bitmap TabRightRoundRollUP
        {
            get
            {
                if (_tab_right_round_roll_up == null)
                {
                    _tab_right_round_roll_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_roll_up.png");
                }
                return _tab_right_round_roll_up;
            }
        }

        public static Bitmap TabRightRoundSelected
        {
            get
            {
                if (_tab_right_round_selected == null)
                {
                    _tab_right_round_selected =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_selected.png");
                }
                return _tab_right_round_selected;
            }
        }

        public static Bitmap TabRightRoundSelectedTab
        {
            get
            {
                if (_tab_right_round_selected_tab == null)
                {
                    _tab_right_round_selected_tab =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_selected_t.png");
                }
                return _tab_right_round_selected_tab;
            }
        }

        public static Bitmap TabRightRoundUP
        {
            get
            {
                if (_tab_right_round_up == null)
                {
                    _tab_right_round_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_round_up.png");
                }
                return _tab_right_round_up;
            }
        }

        /// <summary>
        /// The right square pieces mirror the left square set, with no selected forms.
        /// </summary>
        public static Bitmap TabRightSquareDN
        {
            get
            {
                if (_tab_right_square_dn == null)
                {
                    _tab_right_square_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_square_dn.png");
                }
                return _tab_right_square_dn;
            }
        }

        public static Bitmap TabRightSquareNA
        {
            get
            {
                if (_tab_right_square_na == null)
                {
                    _tab_right_square_na =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_square_na.png");
                }
                return _tab_right_square_na;
            }
        }

        public static Bitmap TabRightSquareRollDN
        {
            get
            {
                if (_tab_right_square_roll_dn == null)
                {
                    _tab_right_square_roll_dn =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_square_roll_dn.png");
                }
                return _tab_right_square_roll_dn;
            }
        }

        public static Bitmap TabRightSquareRollUP
        {
            get
            {
                if (_tab_right_square_roll_up == null)
                {
                    _tab_right_square_roll_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_square_roll_up.png");
                }
                return _tab_right_square_roll_up;
            }
        }

        public static Bitmap TabRightSquareUP
        {
            get
            {
                if (_tab_right_square_up == null)
                {
                    _tab_right_square_up =
                        new Bitmap(GetExecutingType(),
                            "Resources.Tab.tab_right_square_up.png");
                }
                return _tab_right_square_up;
            }
        }
        #endregion

        /// <summary>
        /// Always returns typeof(ImageHelper), even when the call is made through a derived type,
        /// because static members are not virtual. Every resource name in this class is resolved
        /// against this type's namespace and assembly. Moving ImageHelper to another namespace or
        /// assembly changes the full name of every resource it loads.
        /// </summary>
        public static Type GetExecutingType()
        {
            // Stores the type on the first call. Later calls return the stored value.
            if (_type == null)
            {
                // typeof(ImageHelper) is fixed at compile time, so the cached value never changes;
                // the first call stores it and every later call returns the same Type object.
                _type = typeof(ImageHelper);
            }
            // Returning one Type to every property means every resource name shares one namespace
            // prefix and one assembly.
            return _type;
        }

        /// <summary>
        /// The frame edges at their embedded size, for layout done before DPI scaling. ImageHelper
        /// loads every image unscaled, so these are the same shared bitmaps.
        /// </summary>
        public static class Unscaled
        {
            /// <summary>
            /// Unscaled.FrameTopPixel forwards to ImageHelper.FrameTopPixel, so the first read
            /// through either name loads the image, and both names then return that one Bitmap.
            /// </summary>
            public static Bitmap FrameTopPixel { get { return ImageHelper.FrameTopPixel; } }
            public static Bitmap FrameLeftPixel { get { return ImageHelper.FrameLeftPixel; } }
            public static Bitmap FrameRightPixel { get { return ImageHelper.FrameRightPixel; } }
            /// <summary>
            /// Only the four edge strips have Unscaled forms; the corners are reached only through
            /// ImageHelper.
            /// </summary>
            public static Bitmap FrameBottomPixel { get { return ImageHelper.FrameBottomPixel; } }
        }

        /// <summary>
        /// Icons for the animation when searching networks.
        /// </summary>
        public static List<Icon> SearchingIcons
        {
            // Builds the eight searching frames on first read and returns the same list
            // afterwards.
            get
            {
                // After the first build, every read returns the cached list without opening any
                // resource.
                if (_wimax_searching_list == null)
                {
                    // The list is stored in the field before any frame loads. If an Icon
                    // constructor throws partway through, the field keeps the partly filled list,
                    // and later reads return it without retrying.
                    _wimax_searching_list = new List<Icon>();

                    // icon_name is reassigned on each pass, so its initial null is replaced before
                    // the Icon constructor reads it.
                    String icon_name = null;
                    // The bounds must match the number of searching frames embedded in the ICO
                    // folder. A bound past the last embedded frame makes the Icon constructor
                    // throw on that frame.
                    for (int i = 1; i <= 8; i++)
                    {
                        // Frame numbers up to 9 are zero-padded to two digits. For example, i = 3
                        // gives "Resources.ICO.wimax_16_searching_f03.ico". A frame 10 would take
                        // the other branch and give "f10".
                        if (i <= 9)
                        {
                            // For i from 1 to 8 the condition i <= 9 holds, so each name takes
                            // this padded form; i = 8 gives
                            // "Resources.ICO.wimax_16_searching_f08.ico".
                            icon_name =
                                String.Format("Resources.ICO.wimax_16_searching_f0{0}.ico", i.ToString());
                        }
                        else
                        {
                            icon_name =
                                String.Format("Resources.ICO.wimax_16_searching_f{0}.ico", i.ToString());
                        }
                        // Frames are added in ascending order, so frame i sits at index i - 1.
                        _wimax_searching_list.Add(new Icon(GetExecutingType(), icon_name));
                    }
                }
                // The shared list itself is returned. A caller that adds, removes or disposes
                // items changes the animation for every other reader.
                return _wimax_searching_list;
            }
        }

        /// <summary>
        /// Icons for the animation when connecting to a network.
        /// </summary>
        public static List<Icon> ConnectingIcons
        {
            // Builds the three connecting frames on first read and returns the same list
            // afterwards.
            get
            {
                // As in SearchingIcons, only a null list field triggers a build, so the three Icon
                // objects are created once and then shared.
                if (_wimax_connecting_list == null)
                {
                    // As with SearchingIcons, the field is set before the frames load. A failure
                    // on one frame leaves a shorter list cached.
                    _wimax_connecting_list = new List<Icon>();

                    String icon_name = null;
                    // The frame count must match the connecting frames embedded in the ICO folder.
                    for (int i = 1; i <= 3; i++)
                    {
                        // Frame numbers are zero-padded. For example, i = 2 gives
                        // "Resources.ICO.wimax_16_connecting_ani1_f02.ico".
                        if (i <= 9)
                        {
                            // i = 1 gives "Resources.ICO.wimax_16_connecting_ani1_f01.ico" and i =
                            // 3 gives the _f03 name; the ani1 part is fixed in the format string,
                            // not taken from the loop.
                            icon_name =
                                String.Format("Resources.ICO.wimax_16_connecting_ani1_f0{0}.ico", i.ToString());
                        }
                        else
                        {
                            icon_name =
                                String.Format("Resources.ICO.wimax_16_connecting_ani1_f{0}.ico", i.ToString());
                        }
                        // Frames are appended in play order, so frame i sits at index i - 1.
                        _wimax_connecting_list.Add(new Icon(GetExecutingType(), icon_name));
                    }
                }                
                // The shared list is returned, with the same ownership rule as SearchingIcons.
                return _wimax_connecting_list;
            }
        }

        /// <summary>
        /// Determines if two images are equal.
        /// <seealso cref="http://www.codeproject.com/KB/GDI-plus/CompareImage.aspx"/>
        /// </summary>
        /// <param name="image1">Image to be compared to image2.</param>
        /// <param name="image2">Image to be compared to image1.</param>
        /// <returns>True if both images are the same, false otherwise.</returns>
        public static Boolean ImagesAreSame(Image image1, Image image2)
        {
            #region NULL
            // Two null references count as the same image.
            if (image1 == null && image2 == null)
            {
                // Returning here keeps null arguments away from the conversion and hashing below.
                return true;
            }
            else if (image1 == null || image2 == null)
            {
                // A single null never matches a real image.
                return false;
            }
            #endregion
            #region Compare Size
            // A size mismatch returns false before any encoding work. Equal sizes still go on to
            // the full byte comparison.
            if (image1.Size != image2.Size)
            {
                // For example, a 16 by 16 image against a 16 by 15 image stops here with false.
                // Two 16 by 16 images that differ only in pixel format pass this test and are
                // decided by their encoded bytes.
                return false;
            }

            #endregion
            #region Convert To Byte Array

            // Convert Image to byte[]
            ImageConverter converter = new ImageConverter();
            // The one-byte array only supplies the target type, byte[]. The converter's result
            // replaces it.
            byte[] imageBytes1 = new byte[1];
            // ImageConverter encodes the image into a file-format byte stream. The comparison
            // therefore runs over encoded bytes, not decoded pixels, so the same picture held in
            // two formats can come out as different.
            imageBytes1 = (byte[])converter.ConvertTo(image1, imageBytes1.GetType());

            // The second image goes through the same conversion, so both byte arrays are produced
            // the same way before hashing.
            byte[] imageBytes2 = new byte[1];
            // An exception from either conversion is not caught here and reaches the caller of
            // ImagesAreSame.
            imageBytes2 = (byte[])converter.ConvertTo(image2, imageBytes2.GetType());

            #endregion
            #region Comparison

            // Compute Hash values for both images
            // Create a new SHA256 object.
            SHA256Managed sha256 = new SHA256Managed();

            // Compute the hash value from the byte array.
            byte[] hashImage1 = sha256.ComputeHash(imageBytes1);
            // ComputeHash starts fresh on each call, so one SHA256Managed instance serves both
            // arrays. Equal digests are taken to mean equal encoded bytes.
            byte[] hashImage2 = sha256.ComputeHash(imageBytes2);

            // Check the byte arrays lengths
            if (hashImage1.Length != hashImage2.Length)
            {
                // SHA-256 digests are always 32 bytes, so two digests from the same algorithm have
                // equal lengths here. The byte loop below decides the result.
                return false;
            }
            // Compare byte by byte...
            for (int i = 0; i < hashImage1.Length; i++)
            {
                // The first differing digest byte ends the comparison with false.
                if (hashImage1[i] != hashImage2[i])
                {
                    // With identical digests the loop runs all 32 iterations; if the digests
                    // already differ at index 0 it returns on the first pass.
                    return false;
                }
            }
            #endregion

            // All 32 digest bytes matched, so the encoded images are treated as identical.
            return true;
        }
    }
}
