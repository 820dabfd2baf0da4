// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): banners that load nothing and print a line
// when one is shown or hidden.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public enum AdPosition { Top, Bottom }

	public class AdSize {
		public readonly int width, height;

		public AdSize(int width, int height){
			this.width = width;
			this.height = height;
		}
	}//AdSize

	public class AdRequest {
		public class Builder {
			public AdRequest Build(){
				return new AdRequest();
			}
		}//Builder
	}//AdRequest

	public class BannerView {
		private readonly AdSize size;
		private readonly AdPosition position;
		private bool shown;

		public BannerView(string adUnitId, AdSize size, AdPosition position){
			this.size = size;
			this.position = position;
		}

		/// <summary>
		/// Loads nothing in this stub; the real SDK requests an ad.
		/// </summary>
		public void LoadAd(AdRequest request){
		}

		public void Show(){
			if(!shown){
				shown = true;
				Debug.Log("ads: banner " + size.width + " x " + size.height + " shown at the " + position.ToString().ToLower());
			}
		}

		public void Hide(){
			if(shown){
				shown = false;
				Debug.Log("ads: banner " + size.width + " x " + size.height + " hidden");
			}
		}

		public void Destroy(){
			Hide();
		}
	}//BannerView
}
