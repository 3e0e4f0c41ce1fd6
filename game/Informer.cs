using UnityEngine;
using UnityEngine.UI;

public class Informer : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}


}
