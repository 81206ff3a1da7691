/*
 * Forwards the store buttons to the IAPManager component on the assigned object, and shows or
 * hides the store panel by switching its active state.
 */
using UnityEngine;

public class IAPs : MonoBehaviour {
	public GameObject MoniesStore;
	public GameObject IAPManager;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OpenStore()
	{
		MoniesStore.SetActive (true);
	}
	public void CloseStore()
	{
		MoniesStore.SetActive (false);
	}
	public void BuyPileOfMonies()
	{
		IAPManager.GetComponent<IAPManager> ().BuyPileOfMonies ();
	}
	public void BuyBagOfMonies()
	{
		IAPManager.GetComponent<IAPManager> ().BuyBagOfMonies ();
	}	
	public void BuyChestOfMonies()
	{
		IAPManager.GetComponent<IAPManager> ().BuyChestOfMonies ();
	}	
}
