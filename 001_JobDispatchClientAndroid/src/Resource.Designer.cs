#pragma warning disable 1591

namespace JobDispatch.Client.Android {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues() {
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.centered = global::JobDispatch.Client.Android.Resource.Attribute.centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.clipPadding = global::JobDispatch.Client.Android.Resource.Attribute.clipPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeDelay = global::JobDispatch.Client.Android.Resource.Attribute.fadeDelay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fadeLength = global::JobDispatch.Client.Android.Resource.Attribute.fadeLength;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fades = global::JobDispatch.Client.Android.Resource.Attribute.fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.fillColor = global::JobDispatch.Client.Android.Resource.Attribute.fillColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerColor = global::JobDispatch.Client.Android.Resource.Attribute.footerColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorHeight = global::JobDispatch.Client.Android.Resource.Attribute.footerIndicatorHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.footerIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerIndicatorUnderlinePadding = global::JobDispatch.Client.Android.Resource.Attribute.footerIndicatorUnderlinePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerLineHeight = global::JobDispatch.Client.Android.Resource.Attribute.footerLineHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.footerPadding = global::JobDispatch.Client.Android.Resource.Attribute.footerPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.gapWidth = global::JobDispatch.Client.Android.Resource.Attribute.gapWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.linePosition = global::JobDispatch.Client.Android.Resource.Attribute.linePosition;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.lineWidth = global::JobDispatch.Client.Android.Resource.Attribute.lineWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.pageColor = global::JobDispatch.Client.Android.Resource.Attribute.pageColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.radius = global::JobDispatch.Client.Android.Resource.Attribute.radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedBold = global::JobDispatch.Client.Android.Resource.Attribute.selectedBold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.selectedColor = global::JobDispatch.Client.Android.Resource.Attribute.selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.snap = global::JobDispatch.Client.Android.Resource.Attribute.snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeColor = global::JobDispatch.Client.Android.Resource.Attribute.strokeColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.strokeWidth = global::JobDispatch.Client.Android.Resource.Attribute.strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.titlePadding = global::JobDispatch.Client.Android.Resource.Attribute.titlePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.topPadding = global::JobDispatch.Client.Android.Resource.Attribute.topPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.unselectedColor = global::JobDispatch.Client.Android.Resource.Attribute.unselectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiCirclePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.vpiCirclePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiIconPageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.vpiIconPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiLinePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.vpiLinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTabPageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.vpiTabPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiTitlePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.vpiTitlePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Attribute.vpiUnderlinePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Attribute.vpiUnderlinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_centered = global::JobDispatch.Client.Android.Resource.Boolean.default_circle_indicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_circle_indicator_snap = global::JobDispatch.Client.Android.Resource.Boolean.default_circle_indicator_snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_line_indicator_centered = global::JobDispatch.Client.Android.Resource.Boolean.default_line_indicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_title_indicator_selected_bold = global::JobDispatch.Client.Android.Resource.Boolean.default_title_indicator_selected_bold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Boolean.default_underline_indicator_fades = global::JobDispatch.Client.Android.Resource.Boolean.default_underline_indicator_fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_fill_color = global::JobDispatch.Client.Android.Resource.Color.default_circle_indicator_fill_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_page_color = global::JobDispatch.Client.Android.Resource.Color.default_circle_indicator_page_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_circle_indicator_stroke_color = global::JobDispatch.Client.Android.Resource.Color.default_circle_indicator_stroke_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_selected_color = global::JobDispatch.Client.Android.Resource.Color.default_line_indicator_selected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_line_indicator_unselected_color = global::JobDispatch.Client.Android.Resource.Color.default_line_indicator_unselected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_footer_color = global::JobDispatch.Client.Android.Resource.Color.default_title_indicator_footer_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_selected_color = global::JobDispatch.Client.Android.Resource.Color.default_title_indicator_selected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_title_indicator_text_color = global::JobDispatch.Client.Android.Resource.Color.default_title_indicator_text_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.default_underline_indicator_selected_color = global::JobDispatch.Client.Android.Resource.Color.default_underline_indicator_selected_color;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_dark = global::JobDispatch.Client.Android.Resource.Color.vpi__background_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__background_holo_light = global::JobDispatch.Client.Android.Resource.Color.vpi__background_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_dark = global::JobDispatch.Client.Android.Resource.Color.vpi__bright_foreground_disabled_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_disabled_holo_light = global::JobDispatch.Client.Android.Resource.Color.vpi__bright_foreground_disabled_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_dark = global::JobDispatch.Client.Android.Resource.Color.vpi__bright_foreground_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_holo_light = global::JobDispatch.Client.Android.Resource.Color.vpi__bright_foreground_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_dark = global::JobDispatch.Client.Android.Resource.Color.vpi__bright_foreground_inverse_holo_dark;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__bright_foreground_inverse_holo_light = global::JobDispatch.Client.Android.Resource.Color.vpi__bright_foreground_inverse_holo_light;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__dark_theme = global::JobDispatch.Client.Android.Resource.Color.vpi__dark_theme;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Color.vpi__light_theme = global::JobDispatch.Client.Android.Resource.Color.vpi__light_theme;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_radius = global::JobDispatch.Client.Android.Resource.Dimension.default_circle_indicator_radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_circle_indicator_stroke_width = global::JobDispatch.Client.Android.Resource.Dimension.default_circle_indicator_stroke_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_gap_width = global::JobDispatch.Client.Android.Resource.Dimension.default_line_indicator_gap_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_line_width = global::JobDispatch.Client.Android.Resource.Dimension.default_line_indicator_line_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_line_indicator_stroke_width = global::JobDispatch.Client.Android.Resource.Dimension.default_line_indicator_stroke_width;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_clip_padding = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_clip_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_height = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_footer_indicator_height;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_footer_indicator_underline_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_line_height = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_footer_line_height;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_footer_padding = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_footer_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_text_size = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_text_size;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_title_padding = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_title_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Dimension.default_title_indicator_top_padding = global::JobDispatch.Client.Android.Resource.Dimension.default_title_indicator_top_padding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_indicator = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_indicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_focused_holo = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_selected_focused_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_holo = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_selected_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_selected_pressed_holo = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_selected_pressed_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_focused_holo = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_unselected_focused_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_holo = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_unselected_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Drawable.vpi__tab_unselected_pressed_holo = global::JobDispatch.Client.Android.Resource.Drawable.vpi__tab_unselected_pressed_holo;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.bottom = global::JobDispatch.Client.Android.Resource.Id.bottom;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.none = global::JobDispatch.Client.Android.Resource.Id.none;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.top = global::JobDispatch.Client.Android.Resource.Id.top;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.triangle = global::JobDispatch.Client.Android.Resource.Id.triangle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Id.underline = global::JobDispatch.Client.Android.Resource.Id.underline;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_circle_indicator_orientation = global::JobDispatch.Client.Android.Resource.Integer.default_circle_indicator_orientation;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_footer_indicator_style = global::JobDispatch.Client.Android.Resource.Integer.default_title_indicator_footer_indicator_style;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_title_indicator_line_position = global::JobDispatch.Client.Android.Resource.Integer.default_title_indicator_line_position;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_delay = global::JobDispatch.Client.Android.Resource.Integer.default_underline_indicator_fade_delay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Integer.default_underline_indicator_fade_length = global::JobDispatch.Client.Android.Resource.Integer.default_underline_indicator_fade_length;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.TextAppearance_TabPageIndicator = global::JobDispatch.Client.Android.Resource.Style.TextAppearance_TabPageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Theme_PageIndicatorDefaults = global::JobDispatch.Client.Android.Resource.Style.Theme_PageIndicatorDefaults;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget = global::JobDispatch.Client.Android.Resource.Style.Widget;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_IconPageIndicator = global::JobDispatch.Client.Android.Resource.Style.Widget_IconPageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Style.Widget_TabPageIndicator = global::JobDispatch.Client.Android.Resource.Style.Widget_TabPageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_background = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_android_orientation = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_android_orientation;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_centered = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_fillColor = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_fillColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_pageColor = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_pageColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_radius = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_radius;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_snap = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_snap;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeColor = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_strokeColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.CirclePageIndicator_strokeWidth = global::JobDispatch.Client.Android.Resource.Styleable.CirclePageIndicator_strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_android_background = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_centered = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_centered;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_gapWidth = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_gapWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_lineWidth = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_lineWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_selectedColor = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_strokeWidth = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_strokeWidth;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.LinePageIndicator_unselectedColor = global::JobDispatch.Client.Android.Resource.Styleable.LinePageIndicator_unselectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_background = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textColor = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_android_textColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_android_textSize = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_android_textSize;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_clipPadding = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_clipPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerColor = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_footerColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_footerIndicatorHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_footerIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_footerIndicatorUnderlinePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerLineHeight = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_footerLineHeight;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_footerPadding = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_footerPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_linePosition = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_linePosition;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedBold = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_selectedBold;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_selectedColor = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_titlePadding = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_titlePadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.TitlePageIndicator_topPadding = global::JobDispatch.Client.Android.Resource.Styleable.TitlePageIndicator_topPadding;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator = global::JobDispatch.Client.Android.Resource.Styleable.UnderlinePageIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_android_background = global::JobDispatch.Client.Android.Resource.Styleable.UnderlinePageIndicator_android_background;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeDelay = global::JobDispatch.Client.Android.Resource.Styleable.UnderlinePageIndicator_fadeDelay;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fadeLength = global::JobDispatch.Client.Android.Resource.Styleable.UnderlinePageIndicator_fadeLength;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_fades = global::JobDispatch.Client.Android.Resource.Styleable.UnderlinePageIndicator_fades;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.UnderlinePageIndicator_selectedColor = global::JobDispatch.Client.Android.Resource.Styleable.UnderlinePageIndicator_selectedColor;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator_vpiCirclePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator_vpiIconPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator_vpiLinePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator_vpiTabPageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator_vpiTitlePageIndicatorStyle;
			global::DK.Ostebaronen.Droid.ViewPagerIndicator.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = global::JobDispatch.Client.Android.Resource.Styleable.ViewPagerIndicator_vpiUnderlinePageIndicatorStyle;
			global::ZXing.Mobile.Resource.Id.contentFrame = global::JobDispatch.Client.Android.Resource.Id.contentFrame;
			global::ZXing.Mobile.Resource.Layout.zxingscanneractivitylayout = global::JobDispatch.Client.Android.Resource.Layout.zxingscanneractivitylayout;
			global::ZXing.Mobile.Resource.Layout.zxingscannerfragmentlayout = global::JobDispatch.Client.Android.Resource.Layout.zxingscannerfragmentlayout;
		}
		
		public Resource() {
		}
		
		public class Array {
			
			public const int JobListLayout_Filters = 2131558400;
			
			public const int PreferencesLayout_DeleteOldJobs_List = 2131558403;
			
			public const int PreferencesLayout_DeleteOldJobs_Values = 2131558404;
			
			public const int PreferencesLayout_Languages_List = 2131558401;
			
			public const int PreferencesLayout_Languages_List_Values = 2131558402;
			
			public const int PreferencesLayout_PositionAccuracy_List = 2131558405;
			
			public const int PreferencesLayout_PositionAccuracy_Values = 2131558406;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		public class Attribute {
			
			public const int actionBarDivider = 2130772017;
			
			public const int actionBarItemBackground = 2130772018;
			
			public const int actionBarSize = 2130772016;
			
			public const int actionBarSplitStyle = 2130772014;
			
			public const int actionBarStyle = 2130772013;
			
			public const int actionBarTabBarStyle = 2130772010;
			
			public const int actionBarTabStyle = 2130772009;
			
			public const int actionBarTabTextStyle = 2130772011;
			
			public const int actionBarWidgetTheme = 2130772015;
			
			public const int actionButtonStyle = 2130772061;
			
			public const int actionDropDownStyle = 2130772060;
			
			public const int actionMenuTextAppearance = 2130772019;
			
			public const int actionMenuTextColor = 2130772020;
			
			public const int actionModeBackground = 2130772023;
			
			public const int actionModeCloseButtonStyle = 2130772022;
			
			public const int actionModeCloseDrawable = 2130772025;
			
			public const int actionModePopupWindowStyle = 2130772027;
			
			public const int actionModeShareDrawable = 2130772026;
			
			public const int actionModeSplitBackground = 2130772024;
			
			public const int actionModeStyle = 2130772021;
			
			public const int actionOverflowButtonStyle = 2130772012;
			
			public const int actionSpinnerItemStyle = 2130772066;
			
			public const int activatedBackgroundIndicator = 2130772074;
			
			public const int activityChooserViewStyle = 2130772073;
			
			public const int background = 2130772005;
			
			public const int backgroundSplit = 2130772006;
			
			public const int backgroundStacked = 2130772082;
			
			public const int buttonStyleSmall = 2130772028;
			
			public const int centered = 2130771978;
			
			public const int clipPadding = 2130771989;
			
			public const int customNavigationLayout = 2130772083;
			
			public const int displayOptions = 2130772077;
			
			public const int divider = 2130772008;
			
			public const int dividerVertical = 2130772059;
			
			public const int dropDownHintAppearance = 2130772075;
			
			public const int dropDownListViewStyle = 2130772063;
			
			public const int dropdownListPreferredItemHeight = 2130772065;
			
			public const int expandActivityOverflowButtonDrawable = 2130772098;
			
			public const int fadeDelay = 2130772001;
			
			public const int fadeLength = 2130772002;
			
			public const int fades = 2130772000;
			
			public const int fillColor = 2130771982;
			
			public const int footerColor = 2130771990;
			
			public const int footerIndicatorHeight = 2130771993;
			
			public const int footerIndicatorStyle = 2130771992;
			
			public const int footerIndicatorUnderlinePadding = 2130771994;
			
			public const int footerLineHeight = 2130771991;
			
			public const int footerPadding = 2130771995;
			
			public const int gapWidth = 2130771988;
			
			public const int headerBackground = 2130772092;
			
			public const int height = 2130772007;
			
			public const int homeAsUpIndicator = 2130772062;
			
			public const int homeLayout = 2130772084;
			
			public const int horizontalDivider = 2130772090;
			
			public const int icon = 2130772080;
			
			public const int iconifiedByDefault = 2130772099;
			
			public const int indeterminateProgressStyle = 2130772086;
			
			public const int initialActivityCount = 2130772097;
			
			public const int itemBackground = 2130772093;
			
			public const int itemIconDisabledAlpha = 2130772095;
			
			public const int itemPadding = 2130772088;
			
			public const int itemTextAppearance = 2130772089;
			
			public const int layoutManager = 2130771968;
			
			public const int linePosition = 2130771996;
			
			public const int lineWidth = 2130771987;
			
			public const int listPopupWindowStyle = 2130772072;
			
			public const int listPreferredItemHeightSmall = 2130772053;
			
			public const int listPreferredItemPaddingLeft = 2130772054;
			
			public const int listPreferredItemPaddingRight = 2130772055;
			
			public const int logo = 2130772081;
			
			public const int navigationMode = 2130772076;
			
			public const int pageColor = 2130771983;
			
			public const int popupMenuStyle = 2130772064;
			
			public const int preserveIconSpacing = 2130772096;
			
			public const int progressBarPadding = 2130772087;
			
			public const int progressBarStyle = 2130772085;
			
			public const int queryHint = 2130772100;
			
			public const int radius = 2130771984;
			
			public const int reverseLayout = 2130771970;
			
			public const int searchAutoCompleteTextView = 2130772039;
			
			public const int searchDropdownBackground = 2130772040;
			
			public const int searchResultListItemHeight = 2130772050;
			
			public const int searchViewCloseIcon = 2130772041;
			
			public const int searchViewEditQuery = 2130772045;
			
			public const int searchViewEditQueryBackground = 2130772046;
			
			public const int searchViewGoIcon = 2130772042;
			
			public const int searchViewSearchIcon = 2130772043;
			
			public const int searchViewTextField = 2130772047;
			
			public const int searchViewTextFieldRight = 2130772048;
			
			public const int searchViewVoiceIcon = 2130772044;
			
			public const int selectableItemBackground = 2130772029;
			
			public const int selectedBold = 2130771997;
			
			public const int selectedColor = 2130771979;
			
			public const int snap = 2130771985;
			
			public const int spanCount = 2130771969;
			
			public const int spinnerDropDownItemStyle = 2130772038;
			
			public const int spinnerItemStyle = 2130772037;
			
			public const int stackFromEnd = 2130771971;
			
			public const int strokeColor = 2130771986;
			
			public const int strokeWidth = 2130771980;
			
			public const int subtitle = 2130772079;
			
			public const int subtitleTextStyle = 2130772004;
			
			public const int textAppearanceLargePopupMenu = 2130772031;
			
			public const int textAppearanceListItemSmall = 2130772056;
			
			public const int textAppearanceSearchResultSubtitle = 2130772052;
			
			public const int textAppearanceSearchResultTitle = 2130772051;
			
			public const int textAppearanceSmall = 2130772033;
			
			public const int textAppearanceSmallPopupMenu = 2130772032;
			
			public const int textColorPrimary = 2130772034;
			
			public const int textColorPrimaryDisableOnly = 2130772035;
			
			public const int textColorPrimaryInverse = 2130772036;
			
			public const int textColorSearchUrl = 2130772049;
			
			public const int title = 2130772078;
			
			public const int titlePadding = 2130771998;
			
			public const int titleTextStyle = 2130772003;
			
			public const int topPadding = 2130771999;
			
			public const int unselectedColor = 2130771981;
			
			public const int verticalDivider = 2130772091;
			
			public const int vpiCirclePageIndicatorStyle = 2130771972;
			
			public const int vpiIconPageIndicatorStyle = 2130771973;
			
			public const int vpiLinePageIndicatorStyle = 2130771974;
			
			public const int vpiTabPageIndicatorStyle = 2130771976;
			
			public const int vpiTitlePageIndicatorStyle = 2130771975;
			
			public const int vpiUnderlinePageIndicatorStyle = 2130771977;
			
			public const int windowActionBar = 2130772068;
			
			public const int windowActionBarOverlay = 2130772069;
			
			public const int windowActionModeOverlay = 2130772070;
			
			public const int windowAnimationStyle = 2130772094;
			
			public const int windowContentOverlay = 2130772030;
			
			public const int windowMinWidthMajor = 2130772057;
			
			public const int windowMinWidthMinor = 2130772058;
			
			public const int windowNoTitle = 2130772067;
			
			public const int windowSplitActionBar = 2130772071;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		public class Boolean {
			
			public const int abs__action_bar_embed_tabs = 2131361797;
			
			public const int abs__action_bar_expanded_action_views_exclusive = 2131361799;
			
			public const int abs__config_actionMenuItemAllCaps = 2131361801;
			
			public const int abs__config_allowActionMenuItemTextWithIcon = 2131361802;
			
			public const int abs__config_showMenuShortcutsWhenKeyboardPresent = 2131361800;
			
			public const int abs__split_action_bar_is_narrow = 2131361798;
			
			public const int default_circle_indicator_centered = 2131361792;
			
			public const int default_circle_indicator_snap = 2131361793;
			
			public const int default_line_indicator_centered = 2131361794;
			
			public const int default_title_indicator_selected_bold = 2131361795;
			
			public const int default_underline_indicator_fades = 2131361796;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}
		
		public class Color {
			
			public const int abs__background_holo_dark = 2131296273;
			
			public const int abs__background_holo_light = 2131296274;
			
			public const int abs__bright_foreground_disabled_holo_dark = 2131296277;
			
			public const int abs__bright_foreground_disabled_holo_light = 2131296278;
			
			public const int abs__bright_foreground_holo_dark = 2131296275;
			
			public const int abs__bright_foreground_holo_light = 2131296276;
			
			public const int abs__primary_text_disable_only_holo_dark = 2131296359;
			
			public const int abs__primary_text_disable_only_holo_light = 2131296360;
			
			public const int abs__primary_text_holo_dark = 2131296361;
			
			public const int abs__primary_text_holo_light = 2131296362;
			
			public const int actionbar_background = 2131296281;
			
			public const int actionbar_text = 2131296282;
			
			public const int application_background = 2131296279;
			
			public const int barcodesearch_background = 2131296353;
			
			public const int barcodesearchrow_job_background = 2131296356;
			
			public const int barcodesearchrow_job_text = 2131296357;
			
			public const int barcodesearchrow_task_background = 2131296354;
			
			public const int barcodesearchrow_task_text = 2131296355;
			
			public const int blue_button_background_disabled = 2131296326;
			
			public const int blue_button_background_enabled = 2131296325;
			
			public const int blue_button_background_pressed = 2131296327;
			
			public const int blue_button_background_shadow_disabled = 2131296329;
			
			public const int blue_button_background_shadow_enabled = 2131296328;
			
			public const int blue_button_text_disabled = 2131296331;
			
			public const int blue_button_text_enabled = 2131296330;
			
			public const int dates_jobs_table_color = 2131296287;
			
			public const int default_circle_indicator_fill_color = 2131296264;
			
			public const int default_circle_indicator_page_color = 2131296265;
			
			public const int default_circle_indicator_stroke_color = 2131296266;
			
			public const int default_line_indicator_selected_color = 2131296267;
			
			public const int default_line_indicator_unselected_color = 2131296268;
			
			public const int default_title_indicator_footer_color = 2131296269;
			
			public const int default_title_indicator_selected_color = 2131296270;
			
			public const int default_title_indicator_text_color = 2131296271;
			
			public const int default_underline_indicator_selected_color = 2131296272;
			
			public const int drawer_background = 2131296285;
			
			public const int gray_button_background_disabled = 2131296333;
			
			public const int gray_button_background_enabled = 2131296332;
			
			public const int gray_button_background_pressed = 2131296334;
			
			public const int gray_button_background_shadow_disabled = 2131296336;
			
			public const int gray_button_background_shadow_enabled = 2131296335;
			
			public const int gray_button_text_disabled = 2131296338;
			
			public const int gray_button_text_enabled = 2131296337;
			
			public const int green_button_background_disabled = 2131296347;
			
			public const int green_button_background_enabled = 2131296346;
			
			public const int green_button_background_pressed = 2131296348;
			
			public const int green_button_background_shadow_disabled = 2131296350;
			
			public const int green_button_background_shadow_enabled = 2131296349;
			
			public const int green_button_text_disabled = 2131296352;
			
			public const int green_button_text_enabled = 2131296351;
			
			public const int guidedroutelistrow_background = 2131296323;
			
			public const int guidedrouterow_background_click = 2131296324;
			
			public const int horizontal_separator_line = 2131296283;
			
			public const int horizontal_separator_line_jobs = 2131296286;
			
			public const int horizontal_separator_lineblue = 2131296284;
			
			public const int icon_job_new = 2131296358;
			
			public const int jobdetail_messagescount_text = 2131296321;
			
			public const int jobdetail_messagesicon_click = 2131296322;
			
			public const int jobdetailheader_datetime_text = 2131296318;
			
			public const int jobdetailheader_description_text = 2131296319;
			
			public const int jobdetailheader_jobstatus_text = 2131296317;
			
			public const int jobdetailheader_label_text = 2131296320;
			
			public const int jobdetaillistrow_background = 2131296312;
			
			public const int jobdetaillistrow_background_click = 2131296313;
			
			public const int jobdetaillistrow_background_rowdone = 2131296314;
			
			public const int jobdetaillistrow_statusicon_end = 2131296316;
			
			public const int jobdetaillistrow_statusicon_start = 2131296315;
			
			public const int joblistrow_background = 2131296307;
			
			public const int joblistrow_background_click = 2131296308;
			
			public const int joblistrow_background_rowdone = 2131296309;
			
			public const int joblistrow_jobattachmenticon_read = 2131296311;
			
			public const int joblistrow_jobattachmenticon_unread = 2131296310;
			
			public const int jobmessagelist_background = 2131296296;
			
			public const int jobmessagelist_bubble_datetime_image = 2131296301;
			
			public const int jobmessagelist_bubble_datetime_image_shadow = 2131296302;
			
			public const int jobmessagelist_bubble_datetime_left = 2131296299;
			
			public const int jobmessagelist_bubble_datetime_right = 2131296300;
			
			public const int jobmessagelist_bubble_text_left = 2131296297;
			
			public const int jobmessagelist_bubble_text_right = 2131296298;
			
			public const int jobmessagelist_username_text = 2131296295;
			
			public const int link_text = 2131296288;
			
			public const int listrow_disabled_textcolor = 2131296304;
			
			public const int listrow_enabled_textcolor = 2131296303;
			
			public const int listrowtitle_disabled_textcolor = 2131296306;
			
			public const int listrowtitle_enabled_textcolor = 2131296305;
			
			public const int red_button_background_disabled = 2131296340;
			
			public const int red_button_background_enabled = 2131296339;
			
			public const int red_button_background_pressed = 2131296341;
			
			public const int red_button_background_shadow_disabled = 2131296343;
			
			public const int red_button_background_shadow_enabled = 2131296342;
			
			public const int red_button_text_disabled = 2131296345;
			
			public const int red_button_text_enabled = 2131296344;
			
			public const int status_bar_background = 2131296290;
			
			public const int status_bar_text = 2131296289;
			
			public const int taskdetail_icon_text = 2131296293;
			
			public const int taskdetail_label_text = 2131296291;
			
			public const int taskdetail_value_text = 2131296292;
			
			public const int tasklist_color_hint = 2131296294;
			
			public const int vpi__background_holo_dark = 2131296256;
			
			public const int vpi__background_holo_light = 2131296257;
			
			public const int vpi__bright_foreground_disabled_holo_dark = 2131296260;
			
			public const int vpi__bright_foreground_disabled_holo_light = 2131296261;
			
			public const int vpi__bright_foreground_holo_dark = 2131296258;
			
			public const int vpi__bright_foreground_holo_light = 2131296259;
			
			public const int vpi__bright_foreground_inverse_holo_dark = 2131296262;
			
			public const int vpi__bright_foreground_inverse_holo_light = 2131296263;
			
			public const int vpi__dark_theme = 2131296363;
			
			public const int vpi__light_theme = 2131296364;
			
			public const int welcomepage_background = 2131296280;
			
			public const int TaskDoneButtonEnabledText = 2131296365;
			
			public const int TaskInfoButtonEnabledReject = 2131296366;
			
			public const int TaskInfoButtonEnabledText = 2131296367;
			
			public const int TaskInfoButtonRejectTextColor = 2131296368;
			
			public const int TaskInfoButtonTextColor = 2131296369;
			
			public const int TaskPendingButtonEnabledText = 2131296370;
			
			public const int gray = 2131296371;
			
			public const int jobDetailButtonTextColorGreen = 2131296372;
			
			public const int jobDetailButtonTextColorGreenDisabled = 2131296373;
			
			public const int jobDetailButtonTextColorWhite = 2131296374;
			
			public const int jobDetailButtonTextColorWhiteDisabled = 2131296375;
			
			public const int message_default_color = 2131296376;
			
			public const int message_icon_text_color = 2131296377;
			
			public const int message_me_color = 2131296378;
			
			public const int yellow = 2131296379;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			public const int abs__action_bar_default_height = 2131099663;
			
			public const int abs__action_bar_icon_vertical_padding = 2131099664;
			
			public const int abs__action_bar_subtitle_bottom_margin = 2131099668;
			
			public const int abs__action_bar_subtitle_text_size = 2131099666;
			
			public const int abs__action_bar_subtitle_top_margin = 2131099667;
			
			public const int abs__action_bar_title_text_size = 2131099665;
			
			public const int abs__action_button_min_width = 2131099669;
			
			public const int abs__config_prefDialogWidth = 2131099662;
			
			public const int abs__dialog_min_width_major = 2131099675;
			
			public const int abs__dialog_min_width_minor = 2131099676;
			
			public const int abs__dropdownitem_icon_width = 2131099672;
			
			public const int abs__dropdownitem_text_padding_left = 2131099670;
			
			public const int abs__dropdownitem_text_padding_right = 2131099671;
			
			public const int abs__search_view_preferred_width = 2131099674;
			
			public const int abs__search_view_text_min_width = 2131099673;
			
			public const int default_circle_indicator_radius = 2131099649;
			
			public const int default_circle_indicator_stroke_width = 2131099650;
			
			public const int default_line_indicator_gap_width = 2131099652;
			
			public const int default_line_indicator_line_width = 2131099651;
			
			public const int default_line_indicator_stroke_width = 2131099653;
			
			public const int default_title_indicator_clip_padding = 2131099654;
			
			public const int default_title_indicator_footer_indicator_height = 2131099656;
			
			public const int default_title_indicator_footer_indicator_underline_padding = 2131099657;
			
			public const int default_title_indicator_footer_line_height = 2131099655;
			
			public const int default_title_indicator_footer_padding = 2131099658;
			
			public const int default_title_indicator_text_size = 2131099659;
			
			public const int default_title_indicator_title_padding = 2131099660;
			
			public const int default_title_indicator_top_padding = 2131099661;
			
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131099648;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
		
		public class Drawable {
			
			public const int abs__ab_bottom_solid_dark_holo = 2130837504;
			
			public const int abs__ab_bottom_solid_inverse_holo = 2130837505;
			
			public const int abs__ab_bottom_solid_light_holo = 2130837506;
			
			public const int abs__ab_bottom_transparent_dark_holo = 2130837507;
			
			public const int abs__ab_bottom_transparent_light_holo = 2130837508;
			
			public const int abs__ab_share_pack_holo_dark = 2130837509;
			
			public const int abs__ab_share_pack_holo_light = 2130837510;
			
			public const int abs__ab_solid_dark_holo = 2130837511;
			
			public const int abs__ab_solid_light_holo = 2130837512;
			
			public const int abs__ab_solid_shadow_holo = 2130837513;
			
			public const int abs__ab_stacked_solid_dark_holo = 2130837514;
			
			public const int abs__ab_stacked_solid_light_holo = 2130837515;
			
			public const int abs__ab_stacked_transparent_dark_holo = 2130837516;
			
			public const int abs__ab_stacked_transparent_light_holo = 2130837517;
			
			public const int abs__ab_transparent_dark_holo = 2130837518;
			
			public const int abs__ab_transparent_light_holo = 2130837519;
			
			public const int abs__activated_background_holo_dark = 2130837520;
			
			public const int abs__activated_background_holo_light = 2130837521;
			
			public const int abs__btn_cab_done_default_holo_dark = 2130837522;
			
			public const int abs__btn_cab_done_default_holo_light = 2130837523;
			
			public const int abs__btn_cab_done_focused_holo_dark = 2130837524;
			
			public const int abs__btn_cab_done_focused_holo_light = 2130837525;
			
			public const int abs__btn_cab_done_holo_dark = 2130837526;
			
			public const int abs__btn_cab_done_holo_light = 2130837527;
			
			public const int abs__btn_cab_done_pressed_holo_dark = 2130837528;
			
			public const int abs__btn_cab_done_pressed_holo_light = 2130837529;
			
			public const int abs__cab_background_bottom_holo_dark = 2130837530;
			
			public const int abs__cab_background_bottom_holo_light = 2130837531;
			
			public const int abs__cab_background_top_holo_dark = 2130837532;
			
			public const int abs__cab_background_top_holo_light = 2130837533;
			
			public const int abs__ic_ab_back_holo_dark = 2130837534;
			
			public const int abs__ic_ab_back_holo_light = 2130837535;
			
			public const int abs__ic_cab_done_holo_dark = 2130837536;
			
			public const int abs__ic_cab_done_holo_light = 2130837537;
			
			public const int abs__ic_clear = 2130837538;
			
			public const int abs__ic_clear_disabled = 2130837539;
			
			public const int abs__ic_clear_holo_light = 2130837540;
			
			public const int abs__ic_clear_normal = 2130837541;
			
			public const int abs__ic_clear_search_api_disabled_holo_light = 2130837542;
			
			public const int abs__ic_clear_search_api_holo_light = 2130837543;
			
			public const int abs__ic_commit_search_api_holo_dark = 2130837544;
			
			public const int abs__ic_commit_search_api_holo_light = 2130837545;
			
			public const int abs__ic_go = 2130837546;
			
			public const int abs__ic_go_search_api_holo_light = 2130837547;
			
			public const int abs__ic_menu_moreoverflow_holo_dark = 2130837548;
			
			public const int abs__ic_menu_moreoverflow_holo_light = 2130837549;
			
			public const int abs__ic_menu_moreoverflow_normal_holo_dark = 2130837550;
			
			public const int abs__ic_menu_moreoverflow_normal_holo_light = 2130837551;
			
			public const int abs__ic_menu_share_holo_dark = 2130837552;
			
			public const int abs__ic_menu_share_holo_light = 2130837553;
			
			public const int abs__ic_search = 2130837554;
			
			public const int abs__ic_search_api_holo_light = 2130837555;
			
			public const int abs__ic_voice_search = 2130837556;
			
			public const int abs__ic_voice_search_api_holo_light = 2130837557;
			
			public const int abs__item_background_holo_dark = 2130837558;
			
			public const int abs__item_background_holo_light = 2130837559;
			
			public const int abs__list_activated_holo = 2130837560;
			
			public const int abs__list_divider_holo_dark = 2130837561;
			
			public const int abs__list_divider_holo_light = 2130837562;
			
			public const int abs__list_focused_holo = 2130837563;
			
			public const int abs__list_longpressed_holo = 2130837564;
			
			public const int abs__list_pressed_holo_dark = 2130837565;
			
			public const int abs__list_pressed_holo_light = 2130837566;
			
			public const int abs__list_selector_background_transition_holo_dark = 2130837567;
			
			public const int abs__list_selector_background_transition_holo_light = 2130837568;
			
			public const int abs__list_selector_disabled_holo_dark = 2130837569;
			
			public const int abs__list_selector_disabled_holo_light = 2130837570;
			
			public const int abs__list_selector_holo_dark = 2130837571;
			
			public const int abs__list_selector_holo_light = 2130837572;
			
			public const int abs__menu_dropdown_panel_holo_dark = 2130837573;
			
			public const int abs__menu_dropdown_panel_holo_light = 2130837574;
			
			public const int abs__progress_bg_holo_dark = 2130837575;
			
			public const int abs__progress_bg_holo_light = 2130837576;
			
			public const int abs__progress_horizontal_holo_dark = 2130837577;
			
			public const int abs__progress_horizontal_holo_light = 2130837578;
			
			public const int abs__progress_medium_holo = 2130837579;
			
			public const int abs__progress_primary_holo_dark = 2130837580;
			
			public const int abs__progress_primary_holo_light = 2130837581;
			
			public const int abs__progress_secondary_holo_dark = 2130837582;
			
			public const int abs__progress_secondary_holo_light = 2130837583;
			
			public const int abs__search_dropdown_dark = 2130837584;
			
			public const int abs__search_dropdown_light = 2130837585;
			
			public const int abs__spinner_48_inner_holo = 2130837586;
			
			public const int abs__spinner_48_outer_holo = 2130837587;
			
			public const int abs__spinner_ab_default_holo_dark = 2130837588;
			
			public const int abs__spinner_ab_default_holo_light = 2130837589;
			
			public const int abs__spinner_ab_disabled_holo_dark = 2130837590;
			
			public const int abs__spinner_ab_disabled_holo_light = 2130837591;
			
			public const int abs__spinner_ab_focused_holo_dark = 2130837592;
			
			public const int abs__spinner_ab_focused_holo_light = 2130837593;
			
			public const int abs__spinner_ab_holo_dark = 2130837594;
			
			public const int abs__spinner_ab_holo_light = 2130837595;
			
			public const int abs__spinner_ab_pressed_holo_dark = 2130837596;
			
			public const int abs__spinner_ab_pressed_holo_light = 2130837597;
			
			public const int abs__tab_indicator_ab_holo = 2130837598;
			
			public const int abs__tab_selected_focused_holo = 2130837599;
			
			public const int abs__tab_selected_holo = 2130837600;
			
			public const int abs__tab_selected_pressed_holo = 2130837601;
			
			public const int abs__tab_unselected_pressed_holo = 2130837602;
			
			public const int abs__textfield_search_default_holo_dark = 2130837603;
			
			public const int abs__textfield_search_default_holo_light = 2130837604;
			
			public const int abs__textfield_search_right_default_holo_dark = 2130837605;
			
			public const int abs__textfield_search_right_default_holo_light = 2130837606;
			
			public const int abs__textfield_search_right_selected_holo_dark = 2130837607;
			
			public const int abs__textfield_search_right_selected_holo_light = 2130837608;
			
			public const int abs__textfield_search_selected_holo_dark = 2130837609;
			
			public const int abs__textfield_search_selected_holo_light = 2130837610;
			
			public const int abs__textfield_searchview_holo_dark = 2130837611;
			
			public const int abs__textfield_searchview_holo_light = 2130837612;
			
			public const int abs__textfield_searchview_right_holo_dark = 2130837613;
			
			public const int abs__textfield_searchview_right_holo_light = 2130837614;
			
			public const int abs__toast_frame = 2130837615;
			
			public const int ActionBarIcon = 2130837616;
			
			public const int blue_button_background = 2130837617;
			
			public const int blue_button_default = 2130837618;
			
			public const int blue_button_disabled = 2130837619;
			
			public const int blue_button_pressed = 2130837620;
			
			public const int blue_button_text = 2130837621;
			
			public const int chat_bubble_left = 2130837622;
			
			public const int chat_bubble_left_images = 2130837623;
			
			public const int chat_bubble_right = 2130837624;
			
			public const int chat_bubble_right_images = 2130837625;
			
			public const int checkbox_background = 2130837626;
			
			public const int checkbox_checked = 2130837627;
			
			public const int checkbox_default = 2130837628;
			
			public const int drawer_shadow_dark = 2130837629;
			
			public const int gray_button_background = 2130837630;
			
			public const int gray_button_default = 2130837631;
			
			public const int gray_button_disabled = 2130837632;
			
			public const int gray_button_pressed = 2130837633;
			
			public const int gray_button_text = 2130837634;
			
			public const int green_button_background = 2130837635;
			
			public const int green_button_default = 2130837636;
			
			public const int green_button_disabled = 2130837637;
			
			public const int green_button_pressed = 2130837638;
			
			public const int green_button_text = 2130837639;
			
			public const int ic_action_address = 2130837640;
			
			public const int ic_action_attachment = 2130837641;
			
			public const int ic_action_cancel = 2130837642;
			
			public const int ic_action_dbaddress = 2130837643;
			
			public const int ic_action_edit = 2130837644;
			
			public const int ic_action_email = 2130837645;
			
			public const int ic_action_exit_to_app = 2130837646;
			
			public const int ic_action_hide = 2130837647;
			
			public const int ic_action_maps_navigation = 2130837648;
			
			public const int ic_action_new = 2130837649;
			
			public const int ic_action_next_item = 2130837650;
			
			public const int ic_action_person_blue = 2130837651;
			
			public const int ic_action_person_green = 2130837652;
			
			public const int ic_action_person_red = 2130837653;
			
			public const int ic_action_previous_item = 2130837654;
			
			public const int ic_action_routes = 2130837655;
			
			public const int ic_action_scan = 2130837656;
			
			public const int ic_action_send_now = 2130837657;
			
			public const int ic_action_send_now_dark = 2130837658;
			
			public const int ic_action_show = 2130837659;
			
			public const int ic_drawer_about = 2130837660;
			
			public const int ic_drawer_barcodes = 2130837661;
			
			public const int ic_drawer_logout = 2130837662;
			
			public const int ic_drawer_new_job = 2130837663;
			
			public const int ic_drawer_settings = 2130837664;
			
			public const int ic_drawer_tutorial = 2130837665;
			
			public const int ic_icon_doc = 2130837666;
			
			public const int ic_icon_error = 2130837667;
			
			public const int ic_icon_pdf = 2130837668;
			
			public const int ic_navigation_drawer = 2130837669;
			
			public const int ic_route_file_exist = 2130837670;
			
			public const int ic_route_file_notexist = 2130837671;
			
			public const int ic_cyradex_drawer_logo = 2130837672;
			
			public const int Icon = 2130837673;
			
			public const int icon_address_disabled = 2130837674;
			
			public const int icon_address_enabled = 2130837675;
			
			public const int icon_attachment = 2130837676;
			
			public const int icon_barcode = 2130837677;
			
			public const int icon_barcode_active = 2130837678;
			
			public const int icon_barcode_delete = 2130837679;
			
			public const int icon_barcode_done = 2130837680;
			
			public const int icon_checkbox = 2130837681;
			
			public const int icon_checkbox_checked = 2130837682;
			
			public const int icon_contact_disabled = 2130837683;
			
			public const int icon_contact_enabled = 2130837684;
			
			public const int icon_dialog_info = 2130837685;
			
			public const int icon_dialog_no = 2130837686;
			
			public const int icon_dialog_ok = 2130837687;
			
			public const int icon_job_accepted = 2130837688;
			
			public const int icon_job_delayed = 2130837689;
			
			public const int icon_job_deleted = 2130837690;
			
			public const int icon_job_done = 2130837691;
			
			public const int icon_job_inprogress = 2130837692;
			
			public const int icon_job_new_background = 2130837693;
			
			public const int icon_list_arrowleft = 2130837694;
			
			public const int icon_list_arrowright = 2130837695;
			
			public const int icon_message = 2130837696;
			
			public const int icon_message_attachment = 2130837697;
			
			public const int icon_message_unread = 2130837698;
			
			public const int icon_task_inprogress = 2130837699;
			
			public const int icon_unknow = 2130837700;
			
			public const int jobdetail_messagecount_background = 2130837701;
			
			public const int jobdetail_messageicon_background = 2130837702;
			
			public const int joblistrow_background = 2130837703;
			
			public const int joblistrow_message_icon = 2130837704;
			
			public const int joblistrow_message_text = 2130837705;
			
			public const int listrow_enabled_textcolor = 2130837706;
			
			public const int listrowtitle_enabled_textcolor = 2130837707;
			
			public const int logo_cyradex = 2130837708;
			
			public const int navigate_address_icon = 2130837709;
			
			public const int none = 2130837710;
			
			public const int notify_job = 2130837711;
			
			public const int notify_service = 2130837712;
			
			public const int phone_icon = 2130837713;
			
			public const int Promo_background_landscape = 2130837714;
			
			public const int Promo_background_portrait = 2130837715;
			
			public const int Promo_device = 2130837716;
			
			public const int Promo_text = 2130837717;
			
			public const int RecyclerViewSelector = 2130837718;
			
			public const int red_button_background = 2130837719;
			
			public const int red_button_default = 2130837720;
			
			public const int red_button_disabled = 2130837721;
			
			public const int red_button_pressed = 2130837722;
			
			public const int red_button_text = 2130837723;
			
			public const int Splash_screen = 2130837724;
			
			public const int taskSelector = 2130837725;
			
			public const int vpi__tab_indicator = 2130837726;
			
			public const int vpi__tab_selected_focused_holo = 2130837727;
			
			public const int vpi__tab_selected_holo = 2130837728;
			
			public const int vpi__tab_selected_pressed_holo = 2130837729;
			
			public const int vpi__tab_unselected_focused_holo = 2130837730;
			
			public const int vpi__tab_unselected_holo = 2130837731;
			
			public const int vpi__tab_unselected_pressed_holo = 2130837732;
			
			public const int Welcome_01 = 2130837733;
			
			public const int Welcome_02 = 2130837734;
			
			public const int Welcome_03 = 2130837735;
			
			public const int Welcome_04 = 2130837736;
			
			public const int Welcome_05 = 2130837737;
			
			public const int xml_splash = 2130837738;
			
			public const int BarCodePicturesBtnGreenActive = 2130837739;
			
			public const int BarCodePicturesBtnRed = 2130837740;
			
			public const int JdGuidedRouteIcon = 2130837741;
			
			public const int JdGuidedRouteIconValid = 2130837742;
			
			public const int accept_job_btn_green = 2130837743;
			
			public const int b1 = 2130837744;
			
			public const int b2 = 2130837745;
			
			public const int bg_details_addscan_small_button_disabled = 2130837746;
			
			public const int bg_details_addscan_small_button_enabled = 2130837747;
			
			public const int bg_details_left_button_disabled = 2130837748;
			
			public const int bg_details_left_button_enabled = 2130837749;
			
			public const int bg_details_right_button_disabled = 2130837750;
			
			public const int bg_details_right_button_enabled = 2130837751;
			
			public const int bg_details_yellow_button_enabled = 2130837752;
			
			public const int green_check = 2130837753;
			
			public const int ic_addresses = 2130837754;
			
			public const int ic_barcode = 2130837755;
			
			public const int ic_barcode_added = 2130837756;
			
			public const int ic_barcode_already_added = 2130837757;
			
			public const int ic_barcode_not_found = 2130837758;
			
			public const int ic_barcode_scanner = 2130837759;
			
			public const int ic_cancel = 2130837760;
			
			public const int ic_connexion = 2130837761;
			
			public const int ic_cyradex = 2130837762;
			
			public const int ic_job = 2130837763;
			
			public const int ic_jobs = 2130837764;
			
			public const int ic_keyboard_hide = 2130837765;
			
			public const int ic_left_arrow = 2130837766;
			
			public const int ic_navigate = 2130837767;
			
			public const int ic_right_arrow = 2130837768;
			
			public const int ic_routes = 2130837769;
			
			public const int ic_sendmessage = 2130837770;
			
			public const int ic_settings = 2130837771;
			
			public const int ic_statusbar_j = 2130837772;
			
			public const int jd_blocked = 2130837773;
			
			public const int jobstep_deleted = 2130837774;
			
			public const int jobstep_in_progress = 2130837775;
			
			public const int jobstep_unknown = 2130837776;
			
			public const int left_message_frame = 2130837777;
			
			public const int location_marker = 2130837778;
			
			public const int map_marker_completed = 2130837779;
			
			public const int map_marker_delegated = 2130837780;
			
			public const int map_marker_locked = 2130837781;
			
			public const int message_from_other_frame = 2130837782;
			
			public const int message_icon = 2130837783;
			
			public const int message_to_other_frame = 2130837784;
			
			public const int notification_small_white = 2130837785;
			
			public const int reject_job_btn_green = 2130837786;
			
			public const int right_message_frame = 2130837787;
			
			public const int rowSelector = 2130837788;
			
			public const int user_available = 2130837789;
			
			public const int user_busy = 2130837790;
			
			public const int user_notavailable = 2130837791;
			
			public const int welcome_image1 = 2130837792;
			
			public const int welcome_image2 = 2130837793;
			
			public const int welcome_image3 = 2130837794;
			
			public const int welcome_image4 = 2130837795;
			
			public const int welcome_image5 = 2130837796;
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Id {
			
			public const int AboutCopyrightValue = 2131165212;
			
			public const int AboutDeviceIdValue = 2131165210;
			
			public const int AboutProductValue = 2131165207;
			
			public const int AboutVersionDateValue = 2131165211;
			
			public const int AboutVersionIdentifierValue = 2131165209;
			
			public const int AboutVersionValue = 2131165208;
			
			public const int ActionBarMessagesLayout_Count = 2131165248;
			
			public const int ActionBarMessagesLayout_Icon = 2131165247;
			
			public const int AddCommentLayout_Label_Commnet = 2131165250;
			
			public const int AddCommentLayout_Label_Info = 2131165249;
			
			public const int AddCommentMessage = 2131165251;
			
			public const int AddressListLayout_Button = 2131165255;
			
			public const int AddressListLayout_Button_Back = 2131165256;
			
			public const int AddressListLayout_Button_Refresh = 2131165257;
			
			public const int AddressListLayout_List = 2131165258;
			
			public const int AddressList_Image = 2131165259;
			
			public const int AddressList_Text = 2131165260;
			
			public const int AttachPhoto = 2131165252;
			
			public const int AttachmentDeleteLayout_DeleteIcon = 2131165261;
			
			public const int AttachmentDeleteLayout_DeleteText = 2131165262;
			
			public const int AttachmentImage = 2131165263;
			
			public const int AttachmentList = 2131165253;
			
			public const int BarcodeDeleteIcon = 2131165427;
			
			public const int BarcodeIcon = 2131165426;
			
			public const int BarcodeList = 2131165454;
			
			public const int BarcodeSearchListDialog_Assign = 2131165265;
			
			public const int BarcodeSearchListDialog_Title = 2131165264;
			
			public const int BarcodeSearchListDialog_AssignAnother = 2131165267;
			
			public const int BarcodeSearchListDialog_Line2 = 2131165266;
			
			public const int BarcodeText = 2131165428;
			
			public const int BaseLayout = 2131165274;
			
			public const int BaseLayoutContent = 2131165276;
			
			public const int BaseLayoutOffline = 2131165277;
			
			public const int BaseLayoutStatusBar = 2131165275;
			
			public const int CreateCompanyLayout_CompanyNameEditText = 2131165279;
			
			public const int CreateCompanyLayout_EmailEditText = 2131165281;
			
			public const int CreateCompanyLayout_ErrorText = 2131165285;
			
			public const int CreateCompanyLayout_NameEditText = 2131165280;
			
			public const int CreateCompanyLayout_PhoneNumberEditText = 2131165282;
			
			public const int CreateCompanyLayout_ProgressBar = 2131165286;
			
			public const int CreateCompanyLayout_StartFreeButton = 2131165284;
			
			public const int CreateCompanyLayout_TimeZoneSpinner = 2131165283;
			
			public const int CreateJobLayout_AddressEditText = 2131165291;
			
			public const int CreateJobLayout_ConatctNameEditText = 2131165292;
			
			public const int CreateJobLayout_ContactPhoneEditText = 2131165293;
			
			public const int CreateJobLayout_Content = 2131165287;
			
			public const int CreateJobLayout_CreateJobButton = 2131165300;
			
			public const int CreateJobLayout_DetailTextView = 2131165298;
			
			public const int CreateJobLayout_EndDateText = 2131165296;
			
			public const int CreateJobLayout_EndTimeText = 2131165297;
			
			public const int CreateJobLayout_ErrorText = 2131165299;
			
			public const int CreateJobLayout_JobNameEditText = 2131165290;
			
			public const int CreateJobLayout_JobTemplate = 2131165289;
			
			public const int CreateJobLayout_JobTemplateRow = 2131165288;
			
			public const int CreateJobLayout_StartDateText = 2131165294;
			
			public const int CreateJobLayout_StartTimeText = 2131165295;
			
			public const int CustomSelectorDialogLayout_Icon = 2131165301;
			
			public const int CustomSelectorDialogLayout_Title = 2131165302;
			
			public const int DrawerListRow = 2131165303;
			
			public const int DrawerListRow_Icon = 2131165304;
			
			public const int DrawerListRow_Label = 2131165305;
			
			public const int GuidedRouteFileList_Image = 2131165310;
			
			public const int GuidedRouteFileList_Text = 2131165311;
			
			public const int GuidedRouteListLayout_Button = 2131165306;
			
			public const int GuidedRouteListLayout_Button_Back = 2131165307;
			
			public const int GuidedRouteListLayout_Button_Refresh = 2131165308;
			
			public const int GuidedRouteListLayout_List = 2131165309;
			
			public const int JobDetail = 2131165327;
			
			public const int JobDetailHeader_EndLabel = 2131165318;
			
			public const int JobDetailHeader_EndValue = 2131165319;
			
			public const int JobDetailHeader_JobDescription = 2131165321;
			
			public const int JobDetailHeader_JobStatus = 2131165315;
			
			public const int JobDetailHeader_JobStatusLabel = 2131165312;
			
			public const int JobDetailHeader_Line = 2131165320;
			
			public const int JobDetailHeader_StartLabel = 2131165316;
			
			public const int JobDetailHeader_StartValue = 2131165317;
			
			public const int JobDetailHeader_StatusIcon = 2131165313;
			
			public const int JobDetailHeader_StatusIconNew = 2131165314;
			
			public const int JobDetailLayout_Button = 2131165322;
			
			public const int JobDetailLayout_Button_Left = 2131165323;
			
			public const int JobDetailLayout_Button_Right = 2131165324;
			
			public const int JobListRow = 2131165335;
			
			public const int JobListRow_Attachment = 2131165341;
			
			public const int JobListRow_AttachmentCount = 2131165342;
			
			public const int JobListRow_AttachmentIcon = 2131165343;
			
			public const int JobListRow_EndLabel = 2131165346;
			
			public const int JobListRow_EndValue = 2131165347;
			
			public const int JobListRow_JobName = 2131165340;
			
			public const int JobListRow_Section = 2131165334;
			
			public const int JobListRow_SectionText = 2131165348;
			
			public const int JobListRow_StartLabel = 2131165344;
			
			public const int JobListRow_StartValue = 2131165345;
			
			public const int JobListRow_StateIcon = 2131165336;
			
			public const int JobListRow_StatusIcon = 2131165337;
			
			public const int JobListRow_StatusIconNew = 2131165338;
			
			public const int JobListRow_StatusText = 2131165339;
			
			public const int JobListView = 2131165329;
			
			public const int JobMessageListRow_MainLayout = 2131165355;
			
			public const int JobMessageListRow_MessageFilenName = 2131165359;
			
			public const int JobMessageListRow_MessageIcon = 2131165361;
			
			public const int JobMessageListRow_MessageIconLayout = 2131165360;
			
			public const int JobMessageListRow_MessageImage = 2131165358;
			
			public const int JobMessageListRow_MessageProgressBar = 2131165362;
			
			public const int JobMessageListRow_MessageText = 2131165357;
			
			public const int JobMessageListRow_MessageUserName = 2131165356;
			
			public const int LoginUserLayout_DoLoginButton = 2131165365;
			
			public const int LoginUserLayout_EmailEditText = 2131165363;
			
			public const int LoginUserLayout_PwdEditText = 2131165364;
			
			public const int LoginUserLayout_RememberMeCheckBox = 2131165366;
			
			public const int MediaSelectorLayout_GalleryIcon = 2131165368;
			
			public const int MediaSelectorLayout_GalleryText = 2131165369;
			
			public const int MediaSelectorLayout_PhotoIcon = 2131165371;
			
			public const int MediaSelectorLayout_PhotoText = 2131165372;
			
			public const int MediaSelectorLayout_Row_Gallery = 2131165367;
			
			public const int MediaSelectorLayout_Row_Photo = 2131165370;
			
			public const int MediaSelectorLayout_Row_Signature = 2131165373;
			
			public const int MediaSelectorLayout_SignatureIcon = 2131165374;
			
			public const int MediaSelectorLayout_SignatureText = 2131165375;
			
			public const int MessageListLayout_AddCommentMessage = 2131165350;
			
			public const int MessageListLayout_AttachmentButton = 2131165351;
			
			public const int MessageListLayout_Bottom_Write_Bar = 2131165349;
			
			public const int MessageListLayout_EmptyMessage = 2131165354;
			
			public const int MessageListLayout_MessageList = 2131165353;
			
			public const int MessageListLayout_SendButton = 2131165352;
			
			public const int MissedSegmentFileList_Image = 2131165380;
			
			public const int MissedSegmentFileList_Text = 2131165381;
			
			public const int MissedSegmentListLayout_Button = 2131165376;
			
			public const int MissedSegmentListLayout_Button_Back = 2131165377;
			
			public const int MissedSegmentListLayout_Button_Refresh = 2131165378;
			
			public const int MissedSegmentListLayout_List = 2131165379;
			
			public const int NavigationLayout_Sidebar = 2131165383;
			
			public const int NavigationLayout_Sidebar_Main = 2131165384;
			
			public const int NavigationLayout_Surface = 2131165382;
			
			public const int NavigationSidebar_Main_AddressOverviewNoRoute = 2131165410;
			
			public const int NavigationSidebar_Main_AddressOverviewRoute = 2131165412;
			
			public const int NavigationSidebar_Main_ButtonBackAddress = 2131165411;
			
			public const int NavigationSidebar_Main_ButtonBackMenu = 2131165409;
			
			public const int NavigationSidebar_Main_ButtonBackOverview = 2131165400;
			
			public const int NavigationSidebar_Main_ButtonExit = 2131165397;
			
			public const int NavigationSidebar_Main_ButtonJoinRoute = 2131165403;
			
			public const int NavigationSidebar_Main_ButtonLayout = 2131165393;
			
			public const int NavigationSidebar_Main_ButtonLoadRoute = 2131165396;
			
			public const int NavigationSidebar_Main_ButtonMenu = 2131165404;
			
			public const int NavigationSidebar_Main_ButtonNavigateTo = 2131165395;
			
			public const int NavigationSidebar_Main_ButtonPauseRoute = 2131165406;
			
			public const int NavigationSidebar_Main_ButtonResumeRoute = 2131165407;
			
			public const int NavigationSidebar_Main_ButtonRouteFinish = 2131165408;
			
			public const int NavigationSidebar_Main_ButtonRouteOffroad = 2131165402;
			
			public const int NavigationSidebar_Main_ButtonStartRoute = 2131165399;
			
			public const int NavigationSidebar_Main_ButtonSwitch = 2131165387;
			
			public const int NavigationSidebar_Main_Content = 2131165385;
			
			public const int NavigationSidebar_Main_Load = 2131165394;
			
			public const int NavigationSidebar_Main_Menu = 2131165405;
			
			public const int NavigationSidebar_Main_RouteInProgress = 2131165401;
			
			public const int NavigationSidebar_Main_RouteLabel = 2131165388;
			
			public const int NavigationSidebar_Main_RouteLayout = 2131165386;
			
			public const int NavigationSidebar_Main_RouteOverview = 2131165398;
			
			public const int NavigationSidebar_Main_RouteText = 2131165389;
			
			public const int NavigationSidebar_Main_StatusLabel = 2131165391;
			
			public const int NavigationSidebar_Main_StatusLayout = 2131165390;
			
			public const int NavigationSidebar_Main_StatusText = 2131165392;
			
			public const int NoJobs = 2131165330;
			
			public const int PromoLayout_ContentImage = 2131165413;
			
			public const int PromoLayout_DownloadButton = 2131165415;
			
			public const int PromoLayout_SkipButton = 2131165414;
			
			public const int ReportProblemLayout_EditText = 2131165416;
			
			public const int ReportProblemLayout_ReportButton = 2131165417;
			
			public const int ResetPasswordLayout_EmailEditText = 2131165418;
			
			public const int ResetPasswordLayout_ResetPasswordButton = 2131165419;
			
			public const int SearchBarcodeList = 2131165269;
			
			public const int SearchBarcodeListEmpty = 2131165270;
			
			public const int SearchBarcodeListHeader_Status = 2131165268;
			
			public const int SearchBarcodeListRow_StatusIcon = 2131165271;
			
			public const int SearchBarcodeListRow_TaskName = 2131165272;
			
			public const int SearchBarcodeListSection_JobName = 2131165273;
			
			public const int SendButton = 2131165254;
			
			public const int TaskDetailCustomFieldLabel_Name = 2131165430;
			
			public const int TaskDetailCustomFieldLabel_Value = 2131165431;
			
			public const int TaskDetailCustomFieldSpinner_Name = 2131165432;
			
			public const int TaskDetailCustomFieldSpinner_Value = 2131165433;
			
			public const int TaskDetailCustomFieldTextbox_Name = 2131165434;
			
			public const int TaskDetailCustomFieldTextbox_Value = 2131165435;
			
			public const int TaskDetailLayout_Button = 2131165436;
			
			public const int TaskDetailLayout_Button_Left = 2131165437;
			
			public const int TaskDetailLayout_Button_Right = 2131165438;
			
			public const int TaskDetailLayout_Main = 2131165439;
			
			public const int TaskDetail_AddressText = 2131165442;
			
			public const int TaskDetail_ArrivalTime = 2131165444;
			
			public const int TaskDetail_BarcodeTableRow = 2131165453;
			
			public const int TaskDetail_ContactName = 2131165446;
			
			public const int TaskDetail_ContactPhone = 2131165448;
			
			public const int TaskDetail_CustomFieldsList = 2131165452;
			
			public const int TaskDetail_CustomFieldsSeparator = 2131165429;
			
			public const int TaskDetail_CustomFieldsTableRow = 2131165451;
			
			public const int TaskDetail_DepartureTime = 2131165445;
			
			public const int TaskDetail_Description = 2131165450;
			
			public const int TaskDetail_ParentJobName = 2131165440;
			
			public const int TaskDetail_Row_Address = 2131165441;
			
			public const int TaskDetail_Row_ContactPhone = 2131165447;
			
			public const int TaskIconAddress = 2131165443;
			
			public const int TaskIconBarcode = 2131165455;
			
			public const int TaskIconPhone = 2131165449;
			
			public const int TaskList = 2131165325;
			
			public const int TaskListRow = 2131165456;
			
			public const int TaskListRow_AddressValue = 2131165464;
			
			public const int TaskListRow_EndLabel = 2131165462;
			
			public const int TaskListRow_EndValue = 2131165463;
			
			public const int TaskListRow_JobName = 2131165458;
			
			public const int TaskListRow_LinkIcon = 2131165459;
			
			public const int TaskListRow_StartLabel = 2131165460;
			
			public const int TaskListRow_StartValue = 2131165461;
			
			public const int TaskListRow_StatusIcon = 2131165457;
			
			public const int TemplateSpinnerItemLayout_Label = 2131165465;
			
			public const int WelcomeActioBarMenu_Close = 2131165473;
			
			public const int WelcomeLayoutItem_Image = 2131165468;
			
			public const int abs__action_bar = 2131165229;
			
			public const int abs__action_bar_container = 2131165228;
			
			public const int abs__action_bar_subtitle = 2131165214;
			
			public const int abs__action_bar_title = 2131165213;
			
			public const int abs__action_context_bar = 2131165230;
			
			public const int abs__action_menu_divider = 2131165187;
			
			public const int abs__action_menu_presenter = 2131165188;
			
			public const int abs__action_mode_bar = 2131165234;
			
			public const int abs__action_mode_bar_stub = 2131165233;
			
			public const int abs__action_mode_close_button = 2131165217;
			
			public const int abs__activity_chooser_view_content = 2131165218;
			
			public const int abs__checkbox = 2131165225;
			
			public const int abs__content = 2131165231;
			
			public const int abs__default_activity_button = 2131165221;
			
			public const int abs__expand_activities_button = 2131165219;
			
			public const int abs__home = 2131165185;
			
			public const int abs__icon = 2131165223;
			
			public const int abs__image = 2131165220;
			
			public const int abs__imageButton = 2131165215;
			
			public const int abs__list_item = 2131165222;
			
			public const int abs__progress_circular = 2131165189;
			
			public const int abs__progress_horizontal = 2131165190;
			
			public const int abs__radio = 2131165226;
			
			public const int abs__search_badge = 2131165237;
			
			public const int abs__search_bar = 2131165236;
			
			public const int abs__search_button = 2131165238;
			
			public const int abs__search_close_btn = 2131165243;
			
			public const int abs__search_edit_frame = 2131165239;
			
			public const int abs__search_go_btn = 2131165245;
			
			public const int abs__search_mag_icon = 2131165240;
			
			public const int abs__search_plate = 2131165241;
			
			public const int abs__search_src_text = 2131165242;
			
			public const int abs__search_voice_btn = 2131165246;
			
			public const int abs__shortcut = 2131165227;
			
			public const int abs__split_action_bar = 2131165232;
			
			public const int abs__submit_area = 2131165244;
			
			public const int abs__textButton = 2131165216;
			
			public const int abs__title = 2131165224;
			
			public const int abs__up = 2131165186;
			
			public const int attachmentWebView = 2131165420;
			
			public const int bottom = 2131165194;
			
			public const int btnLoad = 2131165424;
			
			public const int btnSave = 2131165423;
			
			public const int buttons = 2131165422;
			
			public const int contentFrame = 2131165472;
			
			public const int disableHome = 2131165200;
			
			public const int drawer_container = 2131165331;
			
			public const int drawer_layout = 2131165326;
			
			public const int edit_query = 2131165235;
			
			public const int homeAsUp = 2131165201;
			
			public const int indicator = 2131165467;
			
			public const int item_touch_helper_previous_elevation = 2131165184;
			
			public const int left_drawer = 2131165332;
			
			public const int left_drawer_logo = 2131165333;
			
			public const int linearAbout = 2131165206;
			
			public const int listMode = 2131165197;
			
			public const int none = 2131165191;
			
			public const int normal = 2131165198;
			
			public const int pager = 2131165466;
			
			public const int rootView = 2131165421;
			
			public const int scroll = 2131165278;
			
			public const int showCustom = 2131165202;
			
			public const int showHome = 2131165203;
			
			public const int showTitle = 2131165204;
			
			public const int signatureView = 2131165425;
			
			public const int swipeRefreshLayout = 2131165328;
			
			public const int tabMode = 2131165199;
			
			public const int textView1 = 2131165469;
			
			public const int textView2 = 2131165470;
			
			public const int textView3 = 2131165471;
			
			public const int top = 2131165195;
			
			public const int triangle = 2131165192;
			
			public const int underline = 2131165193;
			
			public const int useLogo = 2131165205;
			
			public const int wrap_content = 2131165196;
			
			public const int AboutLink = 2131165474;
			
			public const int ActivityFrame_ActivityContainer = 2131165475;
			
			public const int ActivityFrame_OfflineTextView = 2131165476;
			
			public const int ActivityFrame_StatusBarTextView = 2131165477;
			
			public const int AddressListCancelButton = 2131165478;
			
			public const int AddressListRefreshButton = 2131165479;
			
			public const int AddresssListView = 2131165480;
			
			public const int AppName = 2131165481;
			
			public const int AppVersion = 2131165482;
			
			public const int BarcodeSearchAssignToTaskItemAnother = 2131165483;
			
			public const int BarcodeSearchAssignToTaskItemText = 2131165484;
			
			public const int BarcodeSearchAssignToTaskSeparator = 2131165485;
			
			public const int BarcodeSearchListElementText = 2131165486;
			
			public const int BarcodeSearchListEmpty = 2131165487;
			
			public const int BarcodeSearchListSectionText = 2131165488;
			
			public const int BarcodeSearchListView = 2131165489;
			
			public const int BarcodeSearchValue = 2131165490;
			
			public const int ButtonCancel = 2131165491;
			
			public const int ButtonInstallTruck = 2131165492;
			
			public const int CommitLabel = 2131165493;
			
			public const int Copyright = 2131165494;
			
			public const int EmailEditText = 2131165495;
			
			public const int EmptyMessage = 2131165496;
			
			public const int ErrorTextView = 2131165497;
			
			public const int GalleryRow = 2131165498;
			
			public const int GuidedRouteListCancelButton = 2131165499;
			
			public const int GuidedRouteListRefreshButton = 2131165500;
			
			public const int GuidedRoutesListView = 2131165501;
			
			public const int IdValue = 2131165502;
			
			public const int ImageViewItemIcon = 2131165503;
			
			public const int JobCreate_AddressEditText = 2131165504;
			
			public const int JobCreate_ContactNameEditText = 2131165505;
			
			public const int JobCreate_ContactPhoneEditText = 2131165506;
			
			public const int JobCreate_DescriptionEditText = 2131165507;
			
			public const int JobCreate_EndDateEditText = 2131165508;
			
			public const int JobCreate_EndTimeEditText = 2131165509;
			
			public const int JobCreate_JobNameEditText = 2131165510;
			
			public const int JobCreate_SpinnerRow = 2131165511;
			
			public const int JobCreate_StartDateEditText = 2131165512;
			
			public const int JobCreate_StartTimeEditText = 2131165513;
			
			public const int JobCreate_TemplateSpinner = 2131165514;
			
			public const int JobDetailsBarcodeStatusIcon = 2131165515;
			
			public const int LoginButton = 2131165516;
			
			public const int MessagesListMainLayout = 2131165517;
			
			public const int MessagesListMessageAttachmentImage = 2131165518;
			
			public const int MessagesListMessageFileName = 2131165519;
			
			public const int MessagesListMessageIcon = 2131165520;
			
			public const int MessagesListMessageIconLayout = 2131165521;
			
			public const int MessagesListMessageProgress = 2131165522;
			
			public const int MessagesListMessageText = 2131165523;
			
			public const int MessagesListMessageUserName = 2131165524;
			
			public const int MissedSegmentList = 2131165525;
			
			public const int NewAccountLink = 2131165526;
			
			public const int PhotoRow = 2131165527;
			
			public const int PwdEditText = 2131165528;
			
			public const int RememberMeCheck = 2131165529;
			
			public const int ResetPwdLink = 2131165530;
			
			public const int RowAddressImage = 2131165531;
			
			public const int RowAddressName = 2131165532;
			
			public const int RowFileImage = 2131165533;
			
			public const int RowFileName = 2131165534;
			
			public const int SignatureRow = 2131165535;
			
			public const int SpinnerSeason = 2131165536;
			
			public const int TaskListAddressValue = 2131165537;
			
			public const int TaskListEndLabel = 2131165538;
			
			public const int TaskListEndValue = 2131165539;
			
			public const int TaskListJobLinkIcon = 2131165540;
			
			public const int TaskListJobStatusIcon = 2131165541;
			
			public const int TaskListStartLabel = 2131165542;
			
			public const int TaskListStartValue = 2131165543;
			
			public const int TaskListTaskName = 2131165544;
			
			public const int TemplateName = 2131165545;
			
			public const int TextViewItemText = 2131165546;
			
			public const int Version = 2131165547;
			
			public const int attachPhotoButton = 2131165548;
			
			public const int attachmentDeleteText = 2131165549;
			
			public const int attachmentLayout = 2131165550;
			
			public const int attachmentPreview = 2131165551;
			
			public const int back_button = 2131165552;
			
			public const int barcodeLabel = 2131165553;
			
			public const int barcodeList = 2131165554;
			
			public const int cellPrimaryText = 2131165555;
			
			public const int clearSignatureButton = 2131165556;
			
			public const int customFieldLabel = 2131165557;
			
			public const int customFieldText = 2131165558;
			
			public const int customFieldsContainer = 2131165559;
			
			public const int descriptionEditText = 2131165560;
			
			public const int drawerListItemIcon = 2131165561;
			
			public const int drawerListItemLabel = 2131165562;
			
			public const int iconAddScan = 2131165563;
			
			public const int iconDeleteScan = 2131165564;
			
			public const int iconListScan = 2131165565;
			
			public const int indicatorBtn = 2131165566;
			
			public const int jobDetailButtonLeft = 2131165567;
			
			public const int jobDetailButtonRight = 2131165568;
			
			public const int jobDetailEndTimeValue = 2131165569;
			
			public const int jobDetailList = 2131165570;
			
			public const int jobDetailStartTimeValue = 2131165571;
			
			public const int jobDetailStatusImage = 2131165572;
			
			public const int jobDetailStatusText = 2131165573;
			
			public const int jobDetailStatusTextAsLink = 2131165574;
			
			public const int jobHeaderDetailsText = 2131165575;
			
			public const int jobHeader_details_dash_line = 2131165576;
			
			public const int job_messagelist_attachment_button = 2131165577;
			
			public const int job_messagelist_edittext = 2131165578;
			
			public const int job_messagelist_messages = 2131165579;
			
			public const int job_messagelist_send_button = 2131165580;
			
			public const int labelTaskAddress = 2131165581;
			
			public const int labelTaskAddressIcon = 2131165582;
			
			public const int labelTaskAddressText = 2131165583;
			
			public const int labelTaskArrivalText = 2131165584;
			
			public const int labelTaskContactPhone = 2131165585;
			
			public const int labelTaskContactPhoneIcon = 2131165586;
			
			public const int labelTaskContactPhoneText = 2131165587;
			
			public const int labelTaskContactText = 2131165588;
			
			public const int labelTaskCustomFieldTextbox = 2131165589;
			
			public const int labelTaskDepartureText = 2131165590;
			
			public const int labelTaskDetailsText = 2131165591;
			
			public const int media_selector_dialog_gallery_table_row = 2131165592;
			
			public const int media_selector_dialog_photo_table_row = 2131165593;
			
			public const int media_selector_dialog_signature_table_row = 2131165594;
			
			public const int messageEdit = 2131165595;
			
			public const int messageHistoryTitleText = 2131165596;
			
			public const int missedSegmentLabel = 2131165597;
			
			public const int missedSegmentNavigationIcon = 2131165598;
			
			public const int newMessagesCount = 2131165599;
			
			public const int offline_message = 2131165600;
			
			public const int preferencesBaseContent = 2131165601;
			
			public const int refresh_button = 2131165602;
			
			public const int saveSignatureButton = 2131165603;
			
			public const int sendButton = 2131165604;
			
			public const int taskLeft = 2131165605;
			
			public const int taskName = 2131165606;
			
			public const int taskRight = 2131165607;
			
			public const int textViewSeasonLabel = 2131165608;
			
			public const int textboxTaskCustomField = 2131165609;
			
			public const int viewpager = 2131165610;
			
			public const int welcome_post_image = 2131165611;
			
			public const int CreateCompanyLayout_PasswordEditText = 2131165612;
			
			public const int JobListFilterSpinner = 2131165613;
			
			public const int JobListRow_UnreadMessagesCount = 2131165614;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int abs__max_action_buttons = 2131427333;
			
			public const int default_circle_indicator_orientation = 2131427328;
			
			public const int default_title_indicator_footer_indicator_style = 2131427329;
			
			public const int default_title_indicator_line_position = 2131427330;
			
			public const int default_underline_indicator_fade_delay = 2131427331;
			
			public const int default_underline_indicator_fade_length = 2131427332;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public const int AboutLayout = 2130903040;
			
			public const int abs__action_bar_home = 2130903041;
			
			public const int abs__action_bar_tab = 2130903042;
			
			public const int abs__action_bar_tab_bar_view = 2130903043;
			
			public const int abs__action_bar_title_item = 2130903044;
			
			public const int abs__action_menu_item_layout = 2130903045;
			
			public const int abs__action_menu_layout = 2130903046;
			
			public const int abs__action_mode_bar = 2130903047;
			
			public const int abs__action_mode_close_item = 2130903048;
			
			public const int abs__activity_chooser_view = 2130903049;
			
			public const int abs__activity_chooser_view_list_item = 2130903050;
			
			public const int abs__list_menu_item_checkbox = 2130903051;
			
			public const int abs__list_menu_item_icon = 2130903052;
			
			public const int abs__list_menu_item_radio = 2130903053;
			
			public const int abs__popup_menu_item_layout = 2130903054;
			
			public const int abs__screen_action_bar = 2130903055;
			
			public const int abs__screen_action_bar_overlay = 2130903056;
			
			public const int abs__screen_simple = 2130903057;
			
			public const int abs__screen_simple_overlay_action_mode = 2130903058;
			
			public const int abs__search_dropdown_item_icons_2line = 2130903059;
			
			public const int abs__search_view = 2130903060;
			
			public const int abs__simple_dropdown_hint = 2130903061;
			
			public const int ActionBarMessagesLayout = 2130903062;
			
			public const int AddCommentLayout = 2130903063;
			
			public const int AddressListLayout = 2130903064;
			
			public const int AddressListRow = 2130903065;
			
			public const int AttachmentDeleteLayout = 2130903066;
			
			public const int AttachmentImageLayout = 2130903067;
			
			public const int BarcodeSearchListDialog = 2130903068;
			
			public const int BarcodeSearchListHeader = 2130903069;
			
			public const int BarcodeSearchListLayout = 2130903070;
			
			public const int BarcodeSearchListRow = 2130903071;
			
			public const int BarcodeSearchListSection = 2130903072;
			
			public const int BaseLayout = 2130903073;
			
			public const int CreateCompanyLayout = 2130903074;
			
			public const int CreateJobLayout = 2130903075;
			
			public const int CustomSelectorDialogLayout = 2130903076;
			
			public const int DrawerListItem = 2130903077;
			
			public const int GuidedRouteListLayout = 2130903078;
			
			public const int GuidedRouteListRow = 2130903079;
			
			public const int JobDetailHeaderLayout = 2130903080;
			
			public const int JobDetailLayout = 2130903081;
			
			public const int JobListLayout = 2130903082;
			
			public const int JobListRow = 2130903083;
			
			public const int JobListSection = 2130903084;
			
			public const int JobMessageListLayout = 2130903085;
			
			public const int JobMessageListRow = 2130903086;
			
			public const int LoginUserLayout = 2130903087;
			
			public const int MediaSelectorLayout = 2130903088;
			
			public const int MissedSegmentListLayout = 2130903089;
			
			public const int MissedSegmentListRow = 2130903090;
			
			public const int NavigationLayout = 2130903091;
			
			public const int NavigationSidebar_Main = 2130903092;
			
			public const int PromoLayout = 2130903093;
			
			public const int ReportProblemLayout = 2130903094;
			
			public const int ResetPasswordLayout = 2130903095;
			
			public const int sherlock_spinner_dropdown_item = 2130903096;
			
			public const int sherlock_spinner_item = 2130903097;
			
			public const int ShowAttachmetLayout = 2130903098;
			
			public const int SignatureViewLayout = 2130903099;
			
			public const int TaskDetailBarcodeRow = 2130903100;
			
			public const int TaskDetailCustomFieldLabel = 2130903101;
			
			public const int TaskDetailCustomFieldSpinner = 2130903102;
			
			public const int TaskDetailCustomFieldTextbox = 2130903103;
			
			public const int TaskDetailLayout = 2130903104;
			
			public const int TaskListRow = 2130903105;
			
			public const int TemplateSpinnerItemLayout = 2130903106;
			
			public const int WelcomeLayout = 2130903107;
			
			public const int WelcomeLayoutItem = 2130903108;
			
			public const int ZxingOverlay = 2130903109;
			
			public const int zxingscanneractivitylayout = 2130903110;
			
			public const int zxingscannerfragmentlayout = 2130903111;
			
			public const int ActivityFrame = 2130903112;
			
			public const int AddCommentView = 2130903113;
			
			public const int AddressListActivity = 2130903114;
			
			public const int AttachmentDeletePopup = 2130903115;
			
			public const int AttachmentPreview = 2130903116;
			
			public const int BarcodeSearchAssignSelectorDialog = 2130903117;
			
			public const int BarcodeSearchList = 2130903118;
			
			public const int BarcodeSearchListElement = 2130903119;
			
			public const int CustomAbsLayout = 2130903120;
			
			public const int CustomPromoDialog = 2130903121;
			
			public const int CustomSelectorDialogCell = 2130903122;
			
			public const int DetailTaskListItem = 2130903123;
			
			public const int GuidedRouteListActivity = 2130903124;
			
			public const int JobCreateLayout = 2130903125;
			
			public const int JobDetail = 2130903126;
			
			public const int JobListHeader = 2130903127;
			
			public const int JobMessageList = 2130903128;
			
			public const int JobMessageListItem = 2130903129;
			
			public const int MediaSelectorDialog = 2130903130;
			
			public const int MediaSelectorView = 2130903131;
			
			public const int MissedSegmentList = 2130903132;
			
			public const int Preferences = 2130903133;
			
			public const int ReportProblemActivityLayout = 2130903134;
			
			public const int ShowAttachmentActivity = 2130903135;
			
			public const int SignatureAttachmentActivity = 2130903136;
			
			public const int TaskCustomFieldSpinner = 2130903137;
			
			public const int TaskCustomFieldStaticText = 2130903138;
			
			public const int TaskCustomFieldTextbox = 2130903139;
			
			public const int TaskDetail = 2130903140;
			
			public const int TaskDetailBarcode = 2130903141;
			
			public const int TemplateItem = 2130903142;
			
			public const int Welcome = 2130903143;
			
			public const int welcome_fragment_layout = 2130903144;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int WelcomeActionBarMenu = 2131623936;
			
			public const int welcomemenu = 2131623937;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			public const int Barcode_Beep = 2131034112;
			
			public const int barcodebeep = 2131034113;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			public const int AboutLayout_Copyright = 2131230953;
			
			public const int AboutLayout_DeviceId = 2131230954;
			
			public const int AboutLayout_Product = 2131230949;
			
			public const int AboutLayout_Title = 2131230948;
			
			public const int AboutLayout_Version = 2131230950;
			
			public const int AboutLayout_VersionDate = 2131230952;
			
			public const int AboutLayout_VersionIdentifier = 2131230951;
			
			public const int AddCommentLayout_Button_Attach = 2131230894;
			
			public const int AddCommentLayout_Button_Attach_Photo = 2131230895;
			
			public const int AddCommentLayout_Button_Attach_Signature = 2131230896;
			
			public const int AddCommentLayout_Button_Delete_Attachment = 2131230897;
			
			public const int AddCommentLayout_Button_Load_Photo = 2131230898;
			
			public const int AddCommentLayout_Button_Send = 2131230893;
			
			public const int AddCommentLayout_Button_Skip = 2131230899;
			
			public const int AddCommentLayout_Label_Comment = 2131230900;
			
			public const int AddCommentLayout_Label_Info = 2131230901;
			
			public const int AddCommentLayout_Title = 2131230892;
			
			public const int AddressLayout_Button_Back = 2131231031;
			
			public const int AddressLayout_Button_Refresh = 2131231032;
			
			public const int AddressLayout_Dialog_Refresh = 2131231033;
			
			public const int Alert_Cancel = 2131230736;
			
			public const int Alert_Exit = 2131230737;
			
			public const int Alert_MissingInternetConnection_Text = 2131230972;
			
			public const int Alert_MissingJob_Text = 2131230968;
			
			public const int Alert_MissingMapApplication_Text = 2131230970;
			
			public const int Alert_MissingPhoneDialer_Text = 2131230971;
			
			public const int Alert_MissingTask_Text = 2131230969;
			
			public const int Alert_Ok = 2131230735;
			
			public const int ApplicationName = 2131230721;
			
			public const int Barcode_Dialog_DeleteBarcode = 2131231002;
			
			public const int Barcode_Dialog_No = 2131231001;
			
			public const int Barcode_Dialog_Yes = 2131231000;
			
			public const int Barcode_Menu_Scan = 2131231003;
			
			public const int Barcode_Scanned_Text = 2131231011;
			
			public const int Barcode_Scanner_Canceled = 2131230999;
			
			public const int Barcode_Scanner_Completed = 2131230998;
			
			public const int Barcode_Scanner_Found = 2131230995;
			
			public const int Barcode_Scanner_NotFound = 2131230997;
			
			public const int Barcode_Scanner_Scanned = 2131230996;
			
			public const int Barcode_Scanner_TopText = 2131230994;
			
			public const int BarcodeSearch_Found_Text = 2131231004;
			
			public const int BarcodeSearch_ListView_Empty = 2131231007;
			
			public const int BarcodeSearch_ListViewDialog_Another = 2131231010;
			
			public const int BarcodeSearch_ListViewDialog_Assign = 2131231009;
			
			public const int BarcodeSearch_ListViewDialog_Title = 2131231008;
			
			public const int BarcodeSearch_NotFound_Text = 2131231005;
			
			public const int BarcodeSearch_Title_Text = 2131231006;
			
			public const int BaseLayout_MissingDate_Text = 2131230956;
			
			public const int BaseLayout_Text_Offline = 2131230955;
			
			public const int CreateCompanyLayout_CompanyName = 2131230753;
			
			public const int CreateCompanyLayout_CompanyName_Hint = 2131230754;
			
			public const int CreateCompanyLayout_Email = 2131230757;
			
			public const int CreateCompanyLayout_Email_Hint = 2131230758;
			
			public const int CreateCompanyLayout_IE_CompanyEmpty = 2131230763;
			
			public const int CreateCompanyLayout_IE_MailEmpty = 2131230768;
			
			public const int CreateCompanyLayout_IE_MailNotValid = 2131230767;
			
			public const int CreateCompanyLayout_IE_NameEmpty = 2131230765;
			
			public const int CreateCompanyLayout_IE_PhoneEmpty = 2131230769;
			
			public const int CreateCompanyLayout_IE_ShortCompany = 2131230764;
			
			public const int CreateCompanyLayout_IE_ShortName = 2131230766;
			
			public const int CreateCompanyLayout_Name = 2131230755;
			
			public const int CreateCompanyLayout_Name_Hint = 2131230756;
			
			public const int CreateCompanyLayout_PhoneNumber = 2131230759;
			
			public const int CreateCompanyLayout_PhoneNumber_Hint = 2131230760;
			
			public const int CreateCompanyLayout_Result_AlreadyRegistered = 2131230771;
			
			public const int CreateCompanyLayout_Result_OK = 2131230770;
			
			public const int CreateCompanyLayout_StartFreeTrial = 2131230761;
			
			public const int CreateCompanyLayout_TimeZone = 2131230762;
			
			public const int CreateCompanyLayout_Title = 2131230752;
			
			public const int CreateJobLayout_Address = 2131230785;
			
			public const int CreateJobLayout_Address_Hint = 2131230786;
			
			public const int CreateJobLayout_ContactName = 2131230797;
			
			public const int CreateJobLayout_ContactName_Hint = 2131230798;
			
			public const int CreateJobLayout_ContactPhone = 2131230795;
			
			public const int CreateJobLayout_ContactPhone_Hint = 2131230796;
			
			public const int CreateJobLayout_ContactSection_Text = 2131230794;
			
			public const int CreateJobLayout_CreateJobButton_Text = 2131230789;
			
			public const int CreateJobLayout_DateSection_Text = 2131230792;
			
			public const int CreateJobLayout_Detail = 2131230787;
			
			public const int CreateJobLayout_Detail_Hint = 2131230788;
			
			public const int CreateJobLayout_DetailSection_Text = 2131230793;
			
			public const int CreateJobLayout_EndDate = 2131230780;
			
			public const int CreateJobLayout_EndDate_Hint = 2131230781;
			
			public const int CreateJobLayout_EndTime = 2131230783;
			
			public const int CreateJobLayout_EndTime_Hint = 2131230784;
			
			public const int CreateJobLayout_GeneralSection_Text = 2131230791;
			
			public const int CreateJobLayout_JobName = 2131230773;
			
			public const int CreateJobLayout_JobName_Hint = 2131230774;
			
			public const int CreateJobLayout_JobName_Required = 2131230778;
			
			public const int CreateJobLayout_JobTemplate = 2131230775;
			
			public const int CreateJobLayout_JobTemplate_Hint = 2131230776;
			
			public const int CreateJobLayout_JobTemplate_Load = 2131230777;
			
			public const int CreateJobLayout_Result_OK = 2131230790;
			
			public const int CreateJobLayout_StartDate = 2131230779;
			
			public const int CreateJobLayout_StartTime = 2131230782;
			
			public const int CreateJobLayout_Title = 2131230772;
			
			public const int CustomProgressDialog_Message = 2131231024;
			
			public const int Dialog_Address_CreateJob = 2131231066;
			
			public const int Dialog_Address_Navigate = 2131231065;
			
			public const int Dialog_FinishRoute_FinishText = 2131231071;
			
			public const int Dialog_FinishRoute_MissedText = 2131231070;
			
			public const int Dialog_FinishRoute_Negative = 2131231073;
			
			public const int Dialog_FinishRoute_Neutral = 2131231074;
			
			public const int Dialog_FinishRoute_Positive = 2131231072;
			
			public const int Dialog_JobsInProgress_Negative = 2131231077;
			
			public const int Dialog_JobsInProgress_Positive = 2131231076;
			
			public const int Dialog_JobsInProgress_Text = 2131231075;
			
			public const int Dialog_MissedSegment_Negative = 2131231069;
			
			public const int Dialog_MissedSegment_Positive = 2131231068;
			
			public const int Dialog_MissedSegment_Text = 2131231067;
			
			public const int DrawerClose = 2131230751;
			
			public const int DrawerOpen = 2131230750;
			
			public const int Error_CreateJob = 2131231064;
			
			public const int Error_EndRoute = 2131231063;
			
			public const int Error_JoinRoute = 2131231061;
			
			public const int Error_LoadAddress = 2131231058;
			
			public const int Error_LoadRoute = 2131231057;
			
			public const int Error_OffroadRoute = 2131231062;
			
			public const int Error_PauseRoute = 2131231060;
			
			public const int Error_ResumeRoute = 2131231059;
			
			public const int ExternalStorage_NotFound_Text = 2131230993;
			
			public const int GuidedRoutesLayout_Button_Back = 2131231028;
			
			public const int GuidedRoutesLayout_Button_Refresh = 2131231029;
			
			public const int GuidedRoutesLayout_Dialog_Refresh = 2131231030;
			
			public const int Hello = 2131230720;
			
			public const int Job_Deleted_Appendix = 2131230973;
			
			public const int JobDetailHeaderLayout_End = 2131230863;
			
			public const int JobDetailHeaderLayout_Start = 2131230862;
			
			public const int JobDetailHeaderLayout_Status = 2131230861;
			
			public const int JobDetailLayout_Button_Accept = 2131230839;
			
			public const int JobDetailLayout_Button_Done = 2131230843;
			
			public const int JobDetailLayout_Button_Interrupt = 2131230842;
			
			public const int JobDetailLayout_Button_Reject = 2131230840;
			
			public const int JobDetailLayout_Button_Start = 2131230841;
			
			public const int JobDetailLayout_Dialog_Call_Message = 2131230860;
			
			public const int JobDetailLayout_Dialog_Call_Title = 2131230859;
			
			public const int JobDetailLayout_DisabledDoneButton_OpenedTaskValidation_Text = 2131230856;
			
			public const int JobDetailLayout_Label_Accepted = 2131230846;
			
			public const int JobDetailLayout_Label_Done = 2131230850;
			
			public const int JobDetailLayout_Label_End = 2131230852;
			
			public const int JobDetailLayout_Label_InProgress = 2131230848;
			
			public const int JobDetailLayout_Label_Interrupted = 2131230849;
			
			public const int JobDetailLayout_Label_New = 2131230845;
			
			public const int JobDetailLayout_Label_NotAssigned = 2131230844;
			
			public const int JobDetailLayout_Label_Rejected = 2131230847;
			
			public const int JobDetailLayout_Label_Start = 2131230851;
			
			public const int JobDetailLayout_Label_Task = 2131230853;
			
			public const int JobDetailLayout_ValidationAlertDialog_PositiveButton_Text = 2131230855;
			
			public const int JobDetailLayout_ValidationAlertDialog_Title = 2131230854;
			
			public const int JobInterruptAlert_Dialog_Message = 2131230858;
			
			public const int JobInterruptAlert_Dialog_Title = 2131230857;
			
			public const int JobListLayout_DatePrefix_Today = 2131230834;
			
			public const int JobListLayout_DatePrefix_Tomorrow = 2131230835;
			
			public const int JobListLayout_DatePrefix_Yesterday = 2131230836;
			
			public const int JobListLayout_NoJobs = 2131230833;
			
			public const int JobListLayout_SyncJobs_Text = 2131230825;
			
			public const int JobListLayout_Unresolved_Button_Resolve = 2131230832;
			
			public const int JobListLayout_Unresolved_Deleted = 2131230827;
			
			public const int JobListLayout_Unresolved_Deleted_Desc = 2131230830;
			
			public const int JobListLayout_Unresolved_Modified = 2131230826;
			
			public const int JobListLayout_Unresolved_Modified_Desc = 2131230829;
			
			public const int JobListLayout_Unresolved_Reaccept = 2131230828;
			
			public const int JobListLayout_Unresolved_Reaccept_Desc = 2131230831;
			
			public const int JobListRow_End = 2131230838;
			
			public const int JobListRow_Start = 2131230837;
			
			public const int JobStatus_Accepted = 2131231014;
			
			public const int JobStatus_Assigned = 2131231012;
			
			public const int JobStatus_Delayed = 2131231015;
			
			public const int JobStatus_Deleted = 2131231018;
			
			public const int JobStatus_Done = 2131231016;
			
			public const int JobStatus_InProgress = 2131231013;
			
			public const int JobStatus_New = 2131231017;
			
			public const int LogLayout_Button_Clear = 2131230942;
			
			public const int LogLayout_Button_Refresh = 2131230941;
			
			public const int LogLayout_Button_Send = 2131230943;
			
			public const int LoginUserLayout_AboutPwdLink = 2131230814;
			
			public const int LoginUserLayout_Alert_Ok = 2131230824;
			
			public const int LoginUserLayout_Alert_UpdateButton = 2131230823;
			
			public const int LoginUserLayout_DoLogin = 2131230810;
			
			public const int LoginUserLayout_Email = 2131230806;
			
			public const int LoginUserLayout_Email_Hint = 2131230807;
			
			public const int LoginUserLayout_Missing_Connection = 2131230816;
			
			public const int LoginUserLayout_NewPwdLink = 2131230812;
			
			public const int LoginUserLayout_Progress_Message = 2131230815;
			
			public const int LoginUserLayout_Pwd = 2131230808;
			
			public const int LoginUserLayout_Pwd_Hint = 2131230809;
			
			public const int LoginUserLayout_RememberMe = 2131230811;
			
			public const int LoginUserLayout_ResetPwdLink = 2131230813;
			
			public const int LoginUserLayout_Title = 2131230805;
			
			public const int LoginUserLayout_User_Disconnected_InvalidDevice = 2131230822;
			
			public const int LoginUserLayout_User_Disconnected_MultipleLogin = 2131230818;
			
			public const int LoginUserLayout_User_Disconnected_UserDeactivated = 2131230820;
			
			public const int LoginUserLayout_User_Disconnected_UserDeleted = 2131230819;
			
			public const int LoginUserLayout_User_ProtocolUnsupported = 2131230821;
			
			public const int LoginUserLayout_User_Unauthorized = 2131230817;
			
			public const int MenuAddresses = 2131230749;
			
			public const int MenuCreateJob = 2131230746;
			
			public const int MenuExit = 2131230741;
			
			public const int MenuMessages_Title = 2131230744;
			
			public const int MenuNavigate = 2131230747;
			
			public const int MenuNextTask_Title = 2131230743;
			
			public const int MenuPreviousTask_Title = 2131230742;
			
			public const int MenuRoutes = 2131230748;
			
			public const int MenuSearchBarcode = 2131230745;
			
			public const int MenuSettings = 2131230740;
			
			public const int MessageListLayout_EmptyString_Text = 2131230890;
			
			public const int MessageListLayout_FileSizeType_Warning = 2131230891;
			
			public const int MessageListLayout_Title = 2131230888;
			
			public const int MessageListLayout_WriteMessage_Hint = 2131230889;
			
			public const int NavigationSidebar_Main_ButtonBack = 2131231052;
			
			public const int NavigationSidebar_Main_ButtonExit = 2131231055;
			
			public const int NavigationSidebar_Main_ButtonJoinRoute = 2131231054;
			
			public const int NavigationSidebar_Main_ButtonLoadRoute = 2131231047;
			
			public const int NavigationSidebar_Main_ButtonMenu = 2131231056;
			
			public const int NavigationSidebar_Main_ButtonNavigateTo = 2131231046;
			
			public const int NavigationSidebar_Main_ButtonPauseRoute = 2131231049;
			
			public const int NavigationSidebar_Main_ButtonResumeRoute = 2131231051;
			
			public const int NavigationSidebar_Main_ButtonRouteFinish = 2131231050;
			
			public const int NavigationSidebar_Main_ButtonRouteOffroad = 2131231048;
			
			public const int NavigationSidebar_Main_ButtonStartRoute = 2131231053;
			
			public const int NavigationSidebar_Main_RouteLabel = 2131231044;
			
			public const int NavigationSidebar_Main_StatusLabel = 2131231045;
			
			public const int NavigationStatus_EndRoute = 2131231036;
			
			public const int NavigationStatus_FinishedRoute = 2131231040;
			
			public const int NavigationStatus_FollowingRoute = 2131231041;
			
			public const int NavigationStatus_JoinRoute = 2131231042;
			
			public const int NavigationStatus_LoadRoute = 2131231034;
			
			public const int NavigationStatus_PausedRoute = 2131231037;
			
			public const int NavigationStatus_ResumeRoute = 2131231035;
			
			public const int NavigationStatus_ReturningRute = 2131231038;
			
			public const int NavigationStatus_RouteComputed = 2131231043;
			
			public const int NavigationStatus_ToStartRoute = 2131231039;
			
			public const int NoFilesOrDirectories = 2131230739;
			
			public const int Notification_AlreadyDeletedJob_InfoText = 2131230967;
			
			public const int Notification_DeletedJob_ContentText = 2131230965;
			
			public const int Notification_DeletedJob_ContentTitle = 2131230964;
			
			public const int Notification_Messages_ContentTitle = 2131230966;
			
			public const int Notification_ModifiedJob_ContentTitle = 2131230963;
			
			public const int Notification_NewJob_ContentText = 2131230962;
			
			public const int Notification_NewJob_ContentTitle = 2131230961;
			
			public const int Notification_Service_ContentText_Offline = 2131230959;
			
			public const int Notification_Service_ContentText_Online = 2131230958;
			
			public const int Notification_Service_ContentText_UserStatus = 2131230960;
			
			public const int Notification_Service_ContentTitle = 2131230957;
			
			public const int PreferencesLayout_Button_Show_Log = 2131231078;
			
			public const int PreferencesLayout_GeneralCategory_About_Summary = 2131230936;
			
			public const int PreferencesLayout_GeneralCategory_About_Title = 2131230935;
			
			public const int PreferencesLayout_GeneralCategory_DeleteOldJobs_Title = 2131230916;
			
			public const int PreferencesLayout_GeneralCategory_DeleteOldJobsDialog_Title = 2131230917;
			
			public const int PreferencesLayout_GeneralCategory_LanguagePreference_Title = 2131230911;
			
			public const int PreferencesLayout_GeneralCategory_SendReport_Summary = 2131230915;
			
			public const int PreferencesLayout_GeneralCategory_SendReport_Title = 2131230914;
			
			public const int PreferencesLayout_GeneralCategory_SyncData_Summary = 2131230913;
			
			public const int PreferencesLayout_GeneralCategory_SyncData_Title = 2131230912;
			
			public const int PreferencesLayout_GeneralCategory_Title = 2131230910;
			
			public const int PreferencesLayout_GeneralCategory_Tutorial_Summary = 2131230938;
			
			public const int PreferencesLayout_GeneralCategory_Tutorial_Title = 2131230937;
			
			public const int PreferencesLayout_LanguagesDialog_Title = 2131230928;
			
			public const int PreferencesLayout_NotificationsCategory_Notifications_Active = 2131230920;
			
			public const int PreferencesLayout_NotificationsCategory_Notifications_Inactive = 2131230921;
			
			public const int PreferencesLayout_NotificationsCategory_Notifications_Title = 2131230919;
			
			public const int PreferencesLayout_NotificationsCategory_Sound_Active = 2131230926;
			
			public const int PreferencesLayout_NotificationsCategory_Sound_Inactive = 2131230927;
			
			public const int PreferencesLayout_NotificationsCategory_Sound_Title = 2131230925;
			
			public const int PreferencesLayout_NotificationsCategory_Title = 2131230918;
			
			public const int PreferencesLayout_NotificationsCategory_Vibrate_Active = 2131230923;
			
			public const int PreferencesLayout_NotificationsCategory_Vibrate_Inactive = 2131230924;
			
			public const int PreferencesLayout_NotificationsCategory_Vibrate_Title = 2131230922;
			
			public const int PreferencesLayout_PositionsCategory_Accuracy_Title = 2131230932;
			
			public const int PreferencesLayout_PositionsCategory_AccuracyDialog_Title = 2131230933;
			
			public const int PreferencesLayout_PositionsCategory_PositionsEnabled_Summary = 2131230931;
			
			public const int PreferencesLayout_PositionsCategory_PositionsEnabled_Title = 2131230930;
			
			public const int PreferencesLayout_PositionsCategory_Title = 2131230929;
			
			public const int PreferencesLayout_PreferenceChange_Information = 2131230934;
			
			public const int PreferencesLayout_Title = 2131230909;
			
			public const int PromoLayout_DownloadButton_Text = 2131231027;
			
			public const int PromoLayout_SkipButton_Text = 2131231026;
			
			public const int ReportProblemLayout_Button_ReportProblem = 2131230946;
			
			public const int ReportProblemLayout_Done_Text = 2131230947;
			
			public const int ReportProblemLayout_EditText_Title = 2131230945;
			
			public const int ReportProblemLayout_Title = 2131230944;
			
			public const int ResetPasswordLayout_Email = 2131230799;
			
			public const int ResetPasswordLayout_Email_Hint = 2131230800;
			
			public const int ResetPasswordLayout_IE_MailNotValid = 2131230803;
			
			public const int ResetPasswordLayout_ResetPassword = 2131230801;
			
			public const int ResetPasswordLayout_Result = 2131230804;
			
			public const int ResetPasswordLayout_Title = 2131230802;
			
			public const int SDKFramework_About_Produkt = 2131230983;
			
			public const int SDKFramework_Error_StartingNavigation = 2131230985;
			
			public const int SDKFramework_Error_WrongPositionOrMissingMap = 2131230984;
			
			public const int SDKFramework_Message_RouteFinishedOrCanceled = 2131230986;
			
			public const int SDKFramework_NavigationException = 2131230987;
			
			public const int SDKFramework_NavigationException_1 = 2131230988;
			
			public const int SDKFramework_NavigationException_3 = 2131230989;
			
			public const int SDKFramework_NavigationException_5 = 2131230990;
			
			public const int SDKFramework_NavigationException_6 = 2131230991;
			
			public const int SDKFramework_NavigationException_7 = 2131230992;
			
			public const int SettingsLayout_Button_Show_Log = 2131230903;
			
			public const int SettingsLayout_Language_English = 2131230905;
			
			public const int SettingsLayout_Language_German = 2131230904;
			
			public const int SettingsLayout_Language_Italian = 2131230907;
			
			public const int SettingsLayout_Language_Slovak = 2131230908;
			
			public const int SettingsLayout_Language_Spanish = 2131230906;
			
			public const int SettingsLayout_Title = 2131230902;
			
			public const int ShowAttachmentLayout_Progress_Text = 2131230940;
			
			public const int ShowAttachmentLayout_Title = 2131230939;
			
			public const int SignatureViewLayout_Button_Clear = 2131230976;
			
			public const int SignatureViewLayout_Button_Save = 2131230975;
			
			public const int SignatureViewLayout_Caption_Text = 2131230977;
			
			public const int SignatureViewLayout_Dialog_NoSignature = 2131230979;
			
			public const int SignatureViewLayout_Dialog_Ok = 2131230980;
			
			public const int SignatureViewLayout_View_Title = 2131230978;
			
			public const int Synchronizing_StatusBar_Text = 2131230738;
			
			public const int Task_Deleted_Appendix = 2131230974;
			
			public const int TaskDetailCustomFieldTextbox_Value_ValidateError = 2131231025;
			
			public const int TaskDetailLayout_Barcode_Label = 2131230873;
			
			public const int TaskDetailLayout_Barcode_Scan = 2131230874;
			
			public const int TaskDetailLayout_Button_Done = 2131230864;
			
			public const int TaskDetailLayout_Button_Resume = 2131230866;
			
			public const int TaskDetailLayout_Button_Start = 2131230865;
			
			public const int TaskDetailLayout_DisabledDoneButton_CompleteJobInRadius_Text = 2131230884;
			
			public const int TaskDetailLayout_DisabledDoneButton_StartTimeValidationJob_Text = 2131230883;
			
			public const int TaskDetailLayout_DisabledDoneButton_StartTimeValidationTask_Text = 2131230882;
			
			public const int TaskDetailLayout_DisabledDoneButton_TaskOrderValidation_Text = 2131230881;
			
			public const int TaskDetailLayout_DisabledStartButton_StartTimeValidationJob_Text = 2131230880;
			
			public const int TaskDetailLayout_DisabledStartButton_StartTimeValidationTask_Text = 2131230879;
			
			public const int TaskDetailLayout_DisabledStartButton_TaskOrderValidation_Text = 2131230878;
			
			public const int TaskDetailLayout_Label_Address = 2131230868;
			
			public const int TaskDetailLayout_Label_Contact = 2131230871;
			
			public const int TaskDetailLayout_Label_End = 2131230870;
			
			public const int TaskDetailLayout_Label_Note = 2131230872;
			
			public const int TaskDetailLayout_Label_Start = 2131230869;
			
			public const int TaskDetailLayout_Label_TaskName = 2131230867;
			
			public const int TaskDetailLayout_ParentJob_NotExists_Text = 2131230885;
			
			public const int TaskDetailLayout_ValidationAlertDialog_PositiveButton_Text = 2131230877;
			
			public const int TaskDetailLayout_ValidationAlertDialog_Title = 2131230876;
			
			public const int TaskDetailLayout_ValidationStatusBar_Text = 2131230875;
			
			public const int TaskListRow_End = 2131230887;
			
			public const int TaskListRow_Start = 2131230886;
			
			public const int UserStatus_AtLunch = 2131231022;
			
			public const int UserStatus_AtLunchTimeOut = 2131231023;
			
			public const int UserStatus_NotWorking = 2131231021;
			
			public const int UserStatus_Title = 2131231019;
			
			public const int UserStatus_Working = 2131231020;
			
			public const int WelcomeLayout_Menu_Close = 2131230982;
			
			public const int WelcomeLayout_Title_Text = 2131230981;
			
			public const int abs__action_bar_home_description = 2131230722;
			
			public const int abs__action_bar_up_description = 2131230723;
			
			public const int abs__action_menu_overflow_description = 2131230724;
			
			public const int abs__action_mode_done = 2131230725;
			
			public const int abs__activity_chooser_view_see_all = 2131230726;
			
			public const int abs__activitychooserview_choose_application = 2131230727;
			
			public const int abs__searchview_description_clear = 2131230732;
			
			public const int abs__searchview_description_query = 2131230731;
			
			public const int abs__searchview_description_search = 2131230730;
			
			public const int abs__searchview_description_submit = 2131230733;
			
			public const int abs__searchview_description_voice = 2131230734;
			
			public const int abs__shareactionprovider_share_with = 2131230728;
			
			public const int abs__shareactionprovider_share_with_application = 2131230729;
			
			public const int Accept = 2131231079;
			
			public const int AllCodesScanned = 2131231080;
			
			public const int Apply = 2131231081;
			
			public const int BarcodeScannerExpl = 2131231082;
			
			public const int BarcodeSearchText = 2131231083;
			
			public const int BarcodeSearchTitle = 2131231084;
			
			public const int Cancel = 2131231085;
			
			public const int Closed = 2131231086;
			
			public const int CodeAlreadyExist = 2131231087;
			
			public const int CodeFound = 2131231088;
			
			public const int CodeNotFound = 2131231089;
			
			public const int Completed = 2131231090;
			
			public const int CustomFieldRequired = 2131231091;
			
			public const int Decline = 2131231092;
			
			public const int DeclineJobConfirmationDialogHeader = 2131231093;
			
			public const int DeclineJobConfirmationDialogMessage = 2131231094;
			
			public const int DeleteBarcode = 2131231095;
			
			public const int Deleted = 2131231096;
			
			public const int DoneTask = 2131231097;
			
			public const int Err_InvalidParameters = 2131231098;
			
			public const int Err_Navigation_not_found = 2131231099;
			
			public const int Err_RangeTooLong = 2131231100;
			
			public const int Err_RouteNotFound = 2131231101;
			
			public const int Err_SourceDestinationTooFar = 2131231102;
			
			public const int Err_SourcePositionNotUsed = 2131231103;
			
			public const int Err_Unknown = 2131231104;
			
			public const int GettingAddresses = 2131231105;
			
			public const int GettingGuidedRoutes = 2131231106;
			
			public const int L_CompanyInactive = 2131231107;
			
			public const int L_MobileSubscriptionMissing = 2131231108;
			
			public const int L_NOK = 2131231109;
			
			public const int L_NotAuthorized = 2131231110;
			
			public const int L_NotAuthorizedBarcode = 2131231111;
			
			public const int L_OK = 2131231112;
			
			public const int L_OldAppVersion = 2131231113;
			
			public const int L_PictureExceedsMaximumSize = 2131231114;
			
			public const int L_TaskSynchronizationOnProgress = 2131231115;
			
			public const int L_Update = 2131231116;
			
			public const int L_UserInactive = 2131231117;
			
			public const int MI_Addresses = 2131231118;
			
			public const int MI_Barcodes = 2131231119;
			
			public const int MI_CreateJob = 2131231120;
			
			public const int MI_Exit = 2131231121;
			
			public const int MI_Messages = 2131231122;
			
			public const int MI_Navigate = 2131231123;
			
			public const int MI_NextTask = 2131231124;
			
			public const int MI_Parameters = 2131231125;
			
			public const int MI_PreviousTask = 2131231126;
			
			public const int MI_Routes = 2131231127;
			
			public const int MI_ScanBarcode = 2131231128;
			
			public const int MI_UserStatus = 2131231129;
			
			public const int No = 2131231130;
			
			public const int NotAvailable = 2131231131;
			
			public const int NotCallIntent = 2131231132;
			
			public const int OK = 2131231133;
			
			public const int Ok = 2131231134;
			
			public const int ReportProblemActivityTitle = 2131231135;
			
			public const int Scan = 2131231136;
			
			public const int ScanTaskBarcode = 2131231137;
			
			public const int SearchBarcodeListEmpty = 2131231138;
			
			public const int SearchBarcodeListEmptyByBarcode = 2131231139;
			
			public const int Start = 2131231140;
			
			public const int StartTask = 2131231141;
			
			public const int Step = 2131231142;
			
			public const int Undone = 2131231143;
			
			public const int ValidationCompleteJobInRadius = 2131231144;
			
			public const int ValidationParentNotFound = 2131231145;
			
			public const int ValidationStartTaskEarly = 2131231146;
			
			public const int ValidationStartTaskEarlyIndividual = 2131231147;
			
			public const int ValidationTaskStartEarly = 2131231148;
			
			public const int ValidationTaskStartEarlyIndividual = 2131231149;
			
			public const int ValidationTasksOutOfOrder = 2131231150;
			
			public const int ValidationWarning = 2131231151;
			
			public const int Welcome = 2131231152;
			
			public const int Yes = 2131231153;
			
			public const int about_page_title = 2131231154;
			
			public const int attachment_loading = 2131231155;
			
			public const int attachment_title = 2131231156;
			
			public const int back = 2131231157;
			
			public const int break_button_caption = 2131231158;
			
			public const int btnLeftJobArrivedNotStarted = 2131231159;
			
			public const int btnLeftJobStartedNotAssigned = 2131231160;
			
			public const int btnRightJobFinished = 2131231161;
			
			public const int comments = 2131231162;
			
			public const int commonNo = 2131231163;
			
			public const int commonOkBtn = 2131231164;
			
			public const int commonYes = 2131231165;
			
			public const int create_job_dropdown_zero_description = 2131231166;
			
			public const int create_job_message_city_not_filled = 2131231167;
			
			public const int create_job_message_job_created = 2131231168;
			
			public const int create_job_progress_templates = 2131231169;
			
			public const int create_job_tab_title = 2131231170;
			
			public const int drawerUserStatusAvailable = 2131231171;
			
			public const int drawerUserStatusBusy = 2131231172;
			
			public const int drawerUserStatusNotAvailable = 2131231173;
			
			public const int empty_signature_message = 2131231174;
			
			public const int external_sd_card_not_available_message_send_message = 2131231175;
			
			public const int file_manager_no_sdcard = 2131231176;
			
			public const int force_sync_data = 2131231177;
			
			public const int generic_alert_neutral_button_title = 2131231178;
			
			public const int generic_message_processing = 2131231179;
			
			public const int jobDeleted = 2131231180;
			
			public const int jobDetailBtnLeftReject = 2131231181;
			
			public const int jobDetailBtnRightAccept = 2131231182;
			
			public const int jobListStartTimeToBeSet = 2131231183;
			
			public const int jobStatusAssigned = 2131231184;
			
			public const int jobStatusClosed = 2131231185;
			
			public const int jobStatusCompleted = 2131231186;
			
			public const int jobStatusNotAssigned = 2131231187;
			
			public const int jobStatusStarted = 2131231188;
			
			public const int job_detail_empty_name = 2131231189;
			
			public const int joblist_message = 2131231190;
			
			public const int message_dialog_unknown_job = 2131231191;
			
			public const int notification_status_text = 2131231192;
			
			public const int notification_status_title = 2131231193;
			
			public const int notifications_deleted_jobs_content = 2131231194;
			
			public const int notifications_deleted_jobs_title = 2131231195;
			
			public const int notifications_modified_jobs_title = 2131231196;
			
			public const int notifications_new_job_message_title = 2131231197;
			
			public const int notifications_new_jobs_content = 2131231198;
			
			public const int notifications_new_jobs_title = 2131231199;
			
			public const int notifications_ongoing_content_connected = 2131231200;
			
			public const int notifications_ongoing_title_connected = 2131231201;
			
			public const int notifications_ongoing_title_no_connected = 2131231202;
			
			public const int rejectJobInOfflineMode = 2131231203;
			
			public const int rejectJobQuestion = 2131231204;
			
			public const int rejectJobQuestionDialogTitle = 2131231205;
			
			public const int send_comment = 2131231206;
			
			public const int signature_caption = 2131231207;
			
			public const int signature_title = 2131231208;
			
			public const int st_dialog_message = 2131231209;
			
			public const int st_login_bad_email = 2131231210;
			
			public const int st_login_bad_password = 2131231211;
			
			public const int startTaskValidationDialogTitle = 2131231212;
			
			public const int startTaskValidationOpenedTasksError = 2131231213;
			
			public const int CreateCompanyLayout_IE_PasswordEmpty = 2131231214;
			
			public const int CreateCompanyLayout_Password = 2131231215;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
		
		public class Style {
			
			public const int BlueButton = 2131492964;
			
			public const int GrayButton = 2131492965;
			
			public const int GreenButton = 2131492966;
			
			public const int JobDetail_MessageCount_TextStyle = 2131492963;
			
			public const int JobDetail_StatusIcon_NewStyle = 2131492969;
			
			public const int JobListRow_StatusIcon_NewStyle = 2131492968;
			
			public const int RedButton = 2131492967;
			
			public const int Sherlock___TextAppearance_Small = 2131492938;
			
			public const int Sherlock___Theme = 2131492949;
			
			public const int Sherlock___Theme_DarkActionBar = 2131492951;
			
			public const int Sherlock___Theme_Light = 2131492950;
			
			public const int Sherlock___Widget_ActionBar = 2131492869;
			
			public const int Sherlock___Widget_ActionMode = 2131492890;
			
			public const int Sherlock___Widget_ActivityChooserView = 2131492898;
			
			public const int Sherlock___Widget_Holo_DropDownItem = 2131492909;
			
			public const int Sherlock___Widget_Holo_ListView = 2131492906;
			
			public const int Sherlock___Widget_Holo_Spinner = 2131492903;
			
			public const int Sherlock___Widget_SearchAutoCompleteTextView = 2131492919;
			
			public const int TextAppearance_Sherlock = 2131492942;
			
			public const int TextAppearance_Sherlock_Light_SearchResult = 2131492946;
			
			public const int TextAppearance_Sherlock_Light_SearchResult_Subtitle = 2131492948;
			
			public const int TextAppearance_Sherlock_Light_SearchResult_Title = 2131492947;
			
			public const int TextAppearance_Sherlock_Light_Small = 2131492940;
			
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Large = 2131492933;
			
			public const int TextAppearance_Sherlock_Light_Widget_PopupMenu_Small = 2131492935;
			
			public const int TextAppearance_Sherlock_SearchResult = 2131492943;
			
			public const int TextAppearance_Sherlock_SearchResult_Subtitle = 2131492945;
			
			public const int TextAppearance_Sherlock_SearchResult_Title = 2131492944;
			
			public const int TextAppearance_Sherlock_Small = 2131492939;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Menu = 2131492922;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle = 2131492925;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Subtitle_Inverse = 2131492926;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title = 2131492923;
			
			public const int TextAppearance_Sherlock_Widget_ActionBar_Title_Inverse = 2131492924;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle = 2131492929;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Subtitle_Inverse = 2131492930;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title = 2131492927;
			
			public const int TextAppearance_Sherlock_Widget_ActionMode_Title_Inverse = 2131492928;
			
			public const int TextAppearance_Sherlock_Widget_DropDownHint = 2131492941;
			
			public const int TextAppearance_Sherlock_Widget_DropDownItem = 2131492937;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu = 2131492931;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Large = 2131492932;
			
			public const int TextAppearance_Sherlock_Widget_PopupMenu_Small = 2131492934;
			
			public const int TextAppearance_Sherlock_Widget_TextView_SpinnerItem = 2131492936;
			
			public const int TextAppearance_TabPageIndicator = 2131492867;
			
			public const int Theme_NoTitle = 2131492957;
			
			public const int Theme_NoTitleDrawerIcon = 2131492958;
			
			public const int Theme_PageIndicatorDefaults = 2131492864;
			
			public const int Theme_Sherlock = 2131492952;
			
			public const int Theme_Sherlock_Light = 2131492953;
			
			public const int Theme_Sherlock_Light_DarkActionBar = 2131492954;
			
			public const int Theme_Sherlock_Light_NoActionBar = 2131492956;
			
			public const int Theme_Sherlock_NoActionBar = 2131492955;
			
			public const int Theme_Splash = 2131492962;
			
			public const int Widget = 2131492865;
			
			public const int Widget_IconPageIndicator = 2131492868;
			
			public const int Widget_NoTitle_ActionBar = 2131492959;
			
			public const int Widget_NoTitle_ActionBar_SpinnerItem = 2131492961;
			
			public const int Widget_NoTitle_ActionBar_TitleTextStyle = 2131492960;
			
			public const int Widget_Sherlock_ActionBar = 2131492870;
			
			public const int Widget_Sherlock_ActionBar_Solid = 2131492871;
			
			public const int Widget_Sherlock_ActionBar_TabBar = 2131492878;
			
			public const int Widget_Sherlock_ActionBar_TabText = 2131492881;
			
			public const int Widget_Sherlock_ActionBar_TabView = 2131492875;
			
			public const int Widget_Sherlock_ActionButton = 2131492884;
			
			public const int Widget_Sherlock_ActionButton_CloseMode = 2131492886;
			
			public const int Widget_Sherlock_ActionButton_Overflow = 2131492888;
			
			public const int Widget_Sherlock_ActionMode = 2131492891;
			
			public const int Widget_Sherlock_ActivityChooserView = 2131492899;
			
			public const int Widget_Sherlock_Button_Small = 2131492901;
			
			public const int Widget_Sherlock_DropDownItem_Spinner = 2131492910;
			
			public const int Widget_Sherlock_Light_ActionBar = 2131492872;
			
			public const int Widget_Sherlock_Light_ActionBar_Solid = 2131492873;
			
			public const int Widget_Sherlock_Light_ActionBar_Solid_Inverse = 2131492874;
			
			public const int Widget_Sherlock_Light_ActionBar_TabBar = 2131492879;
			
			public const int Widget_Sherlock_Light_ActionBar_TabBar_Inverse = 2131492880;
			
			public const int Widget_Sherlock_Light_ActionBar_TabText = 2131492882;
			
			public const int Widget_Sherlock_Light_ActionBar_TabText_Inverse = 2131492883;
			
			public const int Widget_Sherlock_Light_ActionBar_TabView = 2131492876;
			
			public const int Widget_Sherlock_Light_ActionBar_TabView_Inverse = 2131492877;
			
			public const int Widget_Sherlock_Light_ActionButton = 2131492885;
			
			public const int Widget_Sherlock_Light_ActionButton_CloseMode = 2131492887;
			
			public const int Widget_Sherlock_Light_ActionButton_Overflow = 2131492889;
			
			public const int Widget_Sherlock_Light_ActionMode = 2131492892;
			
			public const int Widget_Sherlock_Light_ActionMode_Inverse = 2131492893;
			
			public const int Widget_Sherlock_Light_ActivityChooserView = 2131492900;
			
			public const int Widget_Sherlock_Light_Button_Small = 2131492902;
			
			public const int Widget_Sherlock_Light_DropDownItem_Spinner = 2131492911;
			
			public const int Widget_Sherlock_Light_ListPopupWindow = 2131492895;
			
			public const int Widget_Sherlock_Light_ListView_DropDown = 2131492908;
			
			public const int Widget_Sherlock_Light_PopupMenu = 2131492897;
			
			public const int Widget_Sherlock_Light_PopupWindow_ActionMode = 2131492913;
			
			public const int Widget_Sherlock_Light_ProgressBar = 2131492915;
			
			public const int Widget_Sherlock_Light_ProgressBar_Horizontal = 2131492917;
			
			public const int Widget_Sherlock_Light_SearchAutoCompleteTextView = 2131492921;
			
			public const int Widget_Sherlock_Light_Spinner_DropDown_ActionBar = 2131492905;
			
			public const int Widget_Sherlock_ListPopupWindow = 2131492894;
			
			public const int Widget_Sherlock_ListView_DropDown = 2131492907;
			
			public const int Widget_Sherlock_PopupMenu = 2131492896;
			
			public const int Widget_Sherlock_PopupWindow_ActionMode = 2131492912;
			
			public const int Widget_Sherlock_ProgressBar = 2131492914;
			
			public const int Widget_Sherlock_ProgressBar_Horizontal = 2131492916;
			
			public const int Widget_Sherlock_SearchAutoCompleteTextView = 2131492920;
			
			public const int Widget_Sherlock_Spinner_DropDown_ActionBar = 2131492904;
			
			public const int Widget_Sherlock_TextView_SpinnerItem = 2131492918;
			
			public const int Widget_TabPageIndicator = 2131492866;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public class Xml {
			
			public const int preferences11after = 2130968576;
			
			public const int preferences11pre = 2130968577;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
		
		public class Styleable {
			
			public static int[] CirclePageIndicator = new int[] {
					16842948,
					16842964,
					2130771978,
					2130771980,
					2130771982,
					2130771983,
					2130771984,
					2130771985,
					2130771986};
			
			public const int CirclePageIndicator_android_background = 1;
			
			public const int CirclePageIndicator_android_orientation = 0;
			
			public const int CirclePageIndicator_centered = 2;
			
			public const int CirclePageIndicator_fillColor = 4;
			
			public const int CirclePageIndicator_pageColor = 5;
			
			public const int CirclePageIndicator_radius = 6;
			
			public const int CirclePageIndicator_snap = 7;
			
			public const int CirclePageIndicator_strokeColor = 8;
			
			public const int CirclePageIndicator_strokeWidth = 3;
			
			public static int[] LinePageIndicator = new int[] {
					16842964,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771987,
					2130771988};
			
			public const int LinePageIndicator_android_background = 0;
			
			public const int LinePageIndicator_centered = 1;
			
			public const int LinePageIndicator_gapWidth = 6;
			
			public const int LinePageIndicator_lineWidth = 5;
			
			public const int LinePageIndicator_selectedColor = 2;
			
			public const int LinePageIndicator_strokeWidth = 3;
			
			public const int LinePageIndicator_unselectedColor = 4;
			
			public static int[] RecyclerView = new int[] {
					16842948,
					2130771968,
					2130771969,
					2130771970,
					2130771971};
			
			public const int RecyclerView_android_orientation = 0;
			
			public const int RecyclerView_layoutManager = 1;
			
			public const int RecyclerView_reverseLayout = 3;
			
			public const int RecyclerView_spanCount = 2;
			
			public const int RecyclerView_stackFromEnd = 4;
			
			public static int[] SherlockActionBar = new int[] {
					2130772003,
					2130772004,
					2130772005,
					2130772006,
					2130772007,
					2130772008,
					2130772076,
					2130772077,
					2130772078,
					2130772079,
					2130772080,
					2130772081,
					2130772082,
					2130772083,
					2130772084,
					2130772085,
					2130772086,
					2130772087,
					2130772088};
			
			public const int SherlockActionBar_background = 2;
			
			public const int SherlockActionBar_backgroundSplit = 3;
			
			public const int SherlockActionBar_backgroundStacked = 12;
			
			public const int SherlockActionBar_customNavigationLayout = 13;
			
			public const int SherlockActionBar_displayOptions = 7;
			
			public const int SherlockActionBar_divider = 5;
			
			public const int SherlockActionBar_height = 4;
			
			public const int SherlockActionBar_homeLayout = 14;
			
			public const int SherlockActionBar_icon = 10;
			
			public const int SherlockActionBar_indeterminateProgressStyle = 16;
			
			public const int SherlockActionBar_itemPadding = 18;
			
			public const int SherlockActionBar_logo = 11;
			
			public const int SherlockActionBar_navigationMode = 6;
			
			public const int SherlockActionBar_progressBarPadding = 17;
			
			public const int SherlockActionBar_progressBarStyle = 15;
			
			public const int SherlockActionBar_subtitle = 9;
			
			public const int SherlockActionBar_subtitleTextStyle = 1;
			
			public const int SherlockActionBar_title = 8;
			
			public const int SherlockActionBar_titleTextStyle = 0;
			
			public static int[] SherlockActionMenuItemView = new int[] {
					16843071};
			
			public const int SherlockActionMenuItemView_android_minWidth = 0;
			
			public static int[] SherlockActionMode = new int[] {
					2130772003,
					2130772004,
					2130772005,
					2130772006,
					2130772007};
			
			public const int SherlockActionMode_background = 2;
			
			public const int SherlockActionMode_backgroundSplit = 3;
			
			public const int SherlockActionMode_height = 4;
			
			public const int SherlockActionMode_subtitleTextStyle = 1;
			
			public const int SherlockActionMode_titleTextStyle = 0;
			
			public static int[] SherlockActivityChooserView = new int[] {
					16842964,
					2130772097,
					2130772098};
			
			public const int SherlockActivityChooserView_android_background = 0;
			
			public const int SherlockActivityChooserView_expandActivityOverflowButtonDrawable = 2;
			
			public const int SherlockActivityChooserView_initialActivityCount = 1;
			
			public static int[] SherlockMenuGroup = new int[] {
					16842766,
					16842960,
					16843156,
					16843230,
					16843231,
					16843232};
			
			public const int SherlockMenuGroup_android_checkableBehavior = 5;
			
			public const int SherlockMenuGroup_android_enabled = 0;
			
			public const int SherlockMenuGroup_android_id = 1;
			
			public const int SherlockMenuGroup_android_menuCategory = 3;
			
			public const int SherlockMenuGroup_android_orderInCategory = 4;
			
			public const int SherlockMenuGroup_android_visible = 2;
			
			public static int[] SherlockMenuItem = new int[] {
					16842754,
					16842766,
					16842960,
					16843014,
					16843156,
					16843230,
					16843231,
					16843233,
					16843234,
					16843235,
					16843236,
					16843237,
					16843375,
					16843481,
					16843515,
					16843516,
					16843657};
			
			public const int SherlockMenuItem_android_actionLayout = 14;
			
			public const int SherlockMenuItem_android_actionProviderClass = 16;
			
			public const int SherlockMenuItem_android_actionViewClass = 15;
			
			public const int SherlockMenuItem_android_alphabeticShortcut = 9;
			
			public const int SherlockMenuItem_android_checkable = 11;
			
			public const int SherlockMenuItem_android_checked = 3;
			
			public const int SherlockMenuItem_android_enabled = 1;
			
			public const int SherlockMenuItem_android_icon = 0;
			
			public const int SherlockMenuItem_android_id = 2;
			
			public const int SherlockMenuItem_android_menuCategory = 5;
			
			public const int SherlockMenuItem_android_numericShortcut = 10;
			
			public const int SherlockMenuItem_android_onClick = 12;
			
			public const int SherlockMenuItem_android_orderInCategory = 6;
			
			public const int SherlockMenuItem_android_showAsAction = 13;
			
			public const int SherlockMenuItem_android_title = 7;
			
			public const int SherlockMenuItem_android_titleCondensed = 8;
			
			public const int SherlockMenuItem_android_visible = 4;
			
			public static int[] SherlockMenuView = new int[] {
					2130772089,
					2130772090,
					2130772091,
					2130772092,
					2130772093,
					2130772094,
					2130772095,
					2130772096};
			
			public const int SherlockMenuView_headerBackground = 3;
			
			public const int SherlockMenuView_horizontalDivider = 1;
			
			public const int SherlockMenuView_itemBackground = 4;
			
			public const int SherlockMenuView_itemIconDisabledAlpha = 6;
			
			public const int SherlockMenuView_itemTextAppearance = 0;
			
			public const int SherlockMenuView_preserveIconSpacing = 7;
			
			public const int SherlockMenuView_verticalDivider = 2;
			
			public const int SherlockMenuView_windowAnimationStyle = 5;
			
			public static int[] SherlockSearchView = new int[] {
					16843039,
					16843296,
					16843364,
					2130772099,
					2130772100};
			
			public const int SherlockSearchView_android_imeOptions = 2;
			
			public const int SherlockSearchView_android_inputType = 1;
			
			public const int SherlockSearchView_android_maxWidth = 0;
			
			public const int SherlockSearchView_iconifiedByDefault = 3;
			
			public const int SherlockSearchView_queryHint = 4;
			
			public static int[] SherlockSpinner = new int[] {
					16842927,
					16843125,
					16843126,
					16843131,
					16843362,
					16843436,
					16843437,
					16843834};
			
			public const int SherlockSpinner_android_dropDownHorizontalOffset = 5;
			
			public const int SherlockSpinner_android_dropDownSelector = 1;
			
			public const int SherlockSpinner_android_dropDownVerticalOffset = 6;
			
			public const int SherlockSpinner_android_dropDownWidth = 4;
			
			public const int SherlockSpinner_android_gravity = 0;
			
			public const int SherlockSpinner_android_popupBackground = 2;
			
			public const int SherlockSpinner_android_popupPromptView = 7;
			
			public const int SherlockSpinner_android_prompt = 3;
			
			public static int[] SherlockTheme = new int[] {
					2130772009,
					2130772010,
					2130772011,
					2130772012,
					2130772013,
					2130772014,
					2130772015,
					2130772016,
					2130772017,
					2130772018,
					2130772019,
					2130772020,
					2130772021,
					2130772022,
					2130772023,
					2130772024,
					2130772025,
					2130772026,
					2130772027,
					2130772028,
					2130772029,
					2130772030,
					2130772031,
					2130772032,
					2130772033,
					2130772034,
					2130772035,
					2130772036,
					2130772037,
					2130772038,
					2130772039,
					2130772040,
					2130772041,
					2130772042,
					2130772043,
					2130772044,
					2130772045,
					2130772046,
					2130772047,
					2130772048,
					2130772049,
					2130772050,
					2130772051,
					2130772052,
					2130772053,
					2130772054,
					2130772055,
					2130772056,
					2130772057,
					2130772058,
					2130772059,
					2130772060,
					2130772061,
					2130772062,
					2130772063,
					2130772064,
					2130772065,
					2130772066,
					2130772067,
					2130772068,
					2130772069,
					2130772070,
					2130772071,
					2130772072,
					2130772073,
					2130772074,
					2130772075};
			
			public const int SherlockTheme_actionBarDivider = 8;
			
			public const int SherlockTheme_actionBarItemBackground = 9;
			
			public const int SherlockTheme_actionBarSize = 7;
			
			public const int SherlockTheme_actionBarSplitStyle = 5;
			
			public const int SherlockTheme_actionBarStyle = 4;
			
			public const int SherlockTheme_actionBarTabBarStyle = 1;
			
			public const int SherlockTheme_actionBarTabStyle = 0;
			
			public const int SherlockTheme_actionBarTabTextStyle = 2;
			
			public const int SherlockTheme_actionBarWidgetTheme = 6;
			
			public const int SherlockTheme_actionButtonStyle = 52;
			
			public const int SherlockTheme_actionDropDownStyle = 51;
			
			public const int SherlockTheme_actionMenuTextAppearance = 10;
			
			public const int SherlockTheme_actionMenuTextColor = 11;
			
			public const int SherlockTheme_actionModeBackground = 14;
			
			public const int SherlockTheme_actionModeCloseButtonStyle = 13;
			
			public const int SherlockTheme_actionModeCloseDrawable = 16;
			
			public const int SherlockTheme_actionModePopupWindowStyle = 18;
			
			public const int SherlockTheme_actionModeShareDrawable = 17;
			
			public const int SherlockTheme_actionModeSplitBackground = 15;
			
			public const int SherlockTheme_actionModeStyle = 12;
			
			public const int SherlockTheme_actionOverflowButtonStyle = 3;
			
			public const int SherlockTheme_actionSpinnerItemStyle = 57;
			
			public const int SherlockTheme_activatedBackgroundIndicator = 65;
			
			public const int SherlockTheme_activityChooserViewStyle = 64;
			
			public const int SherlockTheme_buttonStyleSmall = 19;
			
			public const int SherlockTheme_dividerVertical = 50;
			
			public const int SherlockTheme_dropDownHintAppearance = 66;
			
			public const int SherlockTheme_dropDownListViewStyle = 54;
			
			public const int SherlockTheme_dropdownListPreferredItemHeight = 56;
			
			public const int SherlockTheme_homeAsUpIndicator = 53;
			
			public const int SherlockTheme_listPopupWindowStyle = 63;
			
			public const int SherlockTheme_listPreferredItemHeightSmall = 44;
			
			public const int SherlockTheme_listPreferredItemPaddingLeft = 45;
			
			public const int SherlockTheme_listPreferredItemPaddingRight = 46;
			
			public const int SherlockTheme_popupMenuStyle = 55;
			
			public const int SherlockTheme_searchAutoCompleteTextView = 30;
			
			public const int SherlockTheme_searchDropdownBackground = 31;
			
			public const int SherlockTheme_searchResultListItemHeight = 41;
			
			public const int SherlockTheme_searchViewCloseIcon = 32;
			
			public const int SherlockTheme_searchViewEditQuery = 36;
			
			public const int SherlockTheme_searchViewEditQueryBackground = 37;
			
			public const int SherlockTheme_searchViewGoIcon = 33;
			
			public const int SherlockTheme_searchViewSearchIcon = 34;
			
			public const int SherlockTheme_searchViewTextField = 38;
			
			public const int SherlockTheme_searchViewTextFieldRight = 39;
			
			public const int SherlockTheme_searchViewVoiceIcon = 35;
			
			public const int SherlockTheme_selectableItemBackground = 20;
			
			public const int SherlockTheme_spinnerDropDownItemStyle = 29;
			
			public const int SherlockTheme_spinnerItemStyle = 28;
			
			public const int SherlockTheme_textAppearanceLargePopupMenu = 22;
			
			public const int SherlockTheme_textAppearanceListItemSmall = 47;
			
			public const int SherlockTheme_textAppearanceSearchResultSubtitle = 43;
			
			public const int SherlockTheme_textAppearanceSearchResultTitle = 42;
			
			public const int SherlockTheme_textAppearanceSmall = 24;
			
			public const int SherlockTheme_textAppearanceSmallPopupMenu = 23;
			
			public const int SherlockTheme_textColorPrimary = 25;
			
			public const int SherlockTheme_textColorPrimaryDisableOnly = 26;
			
			public const int SherlockTheme_textColorPrimaryInverse = 27;
			
			public const int SherlockTheme_textColorSearchUrl = 40;
			
			public const int SherlockTheme_windowActionBar = 59;
			
			public const int SherlockTheme_windowActionBarOverlay = 60;
			
			public const int SherlockTheme_windowActionModeOverlay = 61;
			
			public const int SherlockTheme_windowContentOverlay = 21;
			
			public const int SherlockTheme_windowMinWidthMajor = 48;
			
			public const int SherlockTheme_windowMinWidthMinor = 49;
			
			public const int SherlockTheme_windowNoTitle = 58;
			
			public const int SherlockTheme_windowSplitActionBar = 62;
			
			public static int[] SherlockView = new int[] {
					16842970};
			
			public const int SherlockView_android_focusable = 0;
			
			public static int[] TitlePageIndicator = new int[] {
					16842901,
					16842904,
					16842964,
					2130771979,
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999};
			
			public const int TitlePageIndicator_android_background = 2;
			
			public const int TitlePageIndicator_android_textColor = 1;
			
			public const int TitlePageIndicator_android_textSize = 0;
			
			public const int TitlePageIndicator_clipPadding = 4;
			
			public const int TitlePageIndicator_footerColor = 5;
			
			public const int TitlePageIndicator_footerIndicatorHeight = 8;
			
			public const int TitlePageIndicator_footerIndicatorStyle = 7;
			
			public const int TitlePageIndicator_footerIndicatorUnderlinePadding = 9;
			
			public const int TitlePageIndicator_footerLineHeight = 6;
			
			public const int TitlePageIndicator_footerPadding = 10;
			
			public const int TitlePageIndicator_linePosition = 11;
			
			public const int TitlePageIndicator_selectedBold = 12;
			
			public const int TitlePageIndicator_selectedColor = 3;
			
			public const int TitlePageIndicator_titlePadding = 13;
			
			public const int TitlePageIndicator_topPadding = 14;
			
			public static int[] UnderlinePageIndicator = new int[] {
					16842964,
					2130771979,
					2130772000,
					2130772001,
					2130772002};
			
			public const int UnderlinePageIndicator_android_background = 0;
			
			public const int UnderlinePageIndicator_fadeDelay = 3;
			
			public const int UnderlinePageIndicator_fadeLength = 4;
			
			public const int UnderlinePageIndicator_fades = 2;
			
			public const int UnderlinePageIndicator_selectedColor = 1;
			
			public static int[] ViewPagerIndicator = new int[] {
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977};
			
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			public const int ViewPagerIndicator_vpiIconPageIndicatorStyle = 1;
			
			public const int ViewPagerIndicator_vpiLinePageIndicatorStyle = 2;
			
			public const int ViewPagerIndicator_vpiTabPageIndicatorStyle = 4;
			
			public const int ViewPagerIndicator_vpiTitlePageIndicatorStyle = 3;
			
			public const int ViewPagerIndicator_vpiUnderlinePageIndicatorStyle = 5;
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
