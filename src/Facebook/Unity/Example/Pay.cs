/*
 * Example menu page with a product text field and a button. Pressing the button sends the entered
 * product to FB.Canvas.Pay with action "purchaseitem" and quantity 1, and the inherited
 * HandleResult receives the outcome.
 */
namespace Facebook.Unity.Example
{
    using UnityEngine;

    internal class Pay : MenuBase
    {
        private string payProduct = string.Empty;

        protected override void GetGui()
        {
            this.LabelAndTextField("Product: ", ref this.payProduct);

            if (this.Button("Call Pay"))
            {
                this.CallFBPay();
            }

            GUILayout.Space(10);
        }

        private void CallFBPay()
        {
            FB.Canvas.Pay(
                this.payProduct, "purchaseitem", 1, null, null, null, null, null, HandleResult);
        }
    }
}
