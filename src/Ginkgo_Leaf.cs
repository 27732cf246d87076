/*
 * Randomly plays the leaf's "move" animation, then blocks new starts until AnimaEnd is called and
 * half a second passes.
 */
using UnityEngine;
using System.Collections;

public class Ginkgo_Leaf : MonoBehaviour {


	public Animator leaf;


	int num;
	bool iswind;

	// Update is called once per frame
	void Update () {
		if(!iswind){
			// Integer Random.Range excludes 20, so each idle frame has a 1-in-20 chance.
			num = Random.Range (0, 20);
			if(num == 5){
				leaf.Play ("move");
				iswind = true;
			}
		}
	}

	public void AnimaEnd(){
		StartCoroutine (IAnimaEnd());
	}

	IEnumerator IAnimaEnd(){
		yield return new WaitForSeconds (0.5f);
		num = 0;
		iswind = false;
	}
}
