// Stand-in for the Facebook SDK (Facebook.Unity) and its example menus' base class: no Facebook is
// reached; FB.Canvas.Pay answers every payment unpaid through its callback.
using UnityEngine;

namespace Facebook.Unity
{
	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
	}

	public interface IPayResult : IResult { }

	public delegate void FacebookDelegate<T> (T result) where T : IResult;

	class PayResult : IPayResult
	{
		public string Error { get; set; }
		public string RawResult { get; set; }
	}

	public static class FB
	{
		public static class Canvas
		{
			public static void Pay (string product, string action, int quantity, int? quantityMin, int? quantityMax,
				string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback)
			{
				// Only product, action and quantity reach the result; quantityMin, quantityMax,
				// requestId, pricepointId and testCurrency are ignored here, whereas the Facebook
				// SDK passes them on to its payment dialog.
				string request = "product=" + product + " action=" + action + " quantity=" + quantity;
				if (callback != null)
					callback (new PayResult { Error = "not paid", RawResult = request });
			}
		}
	}
}

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		/// <summary>The last result handed to HandleResult.</summary>
		public IResult LastResult { get; private set; }

		protected abstract void GetGui ();

		void OnGUI () { GetGui (); }

		protected void LabelAndTextField (string label, ref string text)
		{
			GUILayout.Label (label);
			text = GUILayout.TextField (text);
		}

		protected bool Button (string label) { return GUILayout.Button (label); }

		protected void HandleResult (IResult result)
		{
			LastResult = result;
			Debug.Log ("Result: " + result.Error + " (" + result.RawResult + ")");
		}
	}
}
