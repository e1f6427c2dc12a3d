#pragma warning disable 1591

namespace Wellelor.Android {
	
	public partial class Resource {
		
		// Drawable ids the code names that no designer piece declares; numbered as aapt would (0x7f08xxxx, by name).
		public partial class Drawable {
			
			// aapt resource value: 0x7f080000
			public const int background_account = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int background_blank = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int background_casino = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int background_chat = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int background_featuredlive = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int background_games = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int background_music = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int background_news = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int background_reallivesports = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int background_search = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int background_sport = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int background_video = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int background_web = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int background_wellelorbgvideo = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int background_wellelorsports = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int badge_premium = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int badge_specialized = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int badge_standard = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int empty_icon = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int exo_icon_next = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int exo_icon_next_disabled = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int exo_icon_play = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int exo_icon_stop = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int ic_car_channels = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int ic_car_explore = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int ic_car_history = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int ic_like_off = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int ic_music = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int like_experimental_icon = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int loading_background = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int skip_icon = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int smart_tune_0 = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int smart_tune_1 = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int smart_tune_2 = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int smart_tune_3 = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int smart_tune_4 = 2131230755;
		}
	}
}
#pragma warning restore 1591
