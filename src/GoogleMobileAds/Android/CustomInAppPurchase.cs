/*
 * Wraps an Android Java purchase object: ProductId calls its getProductId, and RecordResolution
 * passes the resolution enum's int value to recordResolution.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Android
{
    internal class CustomInAppPurchase : ICustomInAppPurchase
    {
        private UnityEngine.AndroidJavaObject purchase;

        public CustomInAppPurchase(UnityEngine.AndroidJavaObject purchase)
        {
        	this.purchase = purchase;
		}

		public string ProductId
		{
			get 
			{
				return purchase.Call<string>("getProductId");
			}
		}
		public void RecordResolution(GoogleMobileAds.Api.PurchaseResolutionType resolution)
		{
			purchase.Call("recordResolution", (int)resolution);
		}

    }
}
