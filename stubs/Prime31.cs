// A stand-in for the Prime31 billing plug-in: it answers unpaid, only a test buys.
namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;
    }
}
