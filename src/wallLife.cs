using UnityEngine;

[System.Serializable]
public class wallLife : MonoBehaviour {

	public int lifePercentage;
	public GameObject fence_destroyed; //текстура в виде обытой ограды
	/// <summary>
	/// Static, so all fences share one pool; each fence's Start refills it.
	/// </summary>
	[System.NonSerialized]
	public static int life = 1000; 

	public virtual void Start() {
		renderer.enabled = true; //отображаем обычн текстуру ограды
		life = 1000;    //заполняем жизни ограды
	}
	
	
	 public virtual void Update() {
		// The first fence to run Update after the pool empties is wrecked; its refill stops the
		// others.
		if (life <= 0) { //если жизни кончились
			Object.Instantiate(fence_destroyed, transform.position, transform.rotation); //вместо ограды показывем разобраную ограду
			life = 1000; //заполняем жизни заново
			renderer.enabled = false; //убираем обычную ограду
			gameObject.SetActive(false); // the wrecked fence takes no more hits
		}
	}
	
	public virtual void OnTriggerEnter(Collider other) { //если сталкиваются
		// The cast truncates, so each hit costs 3: 1000 becomes 997.5, stored as 997.
		if (other.tag == "enemyProjectile" && life > 0) life = (int)(life - 2.5f); // и тег "снаряд с вражеского танка", уменьшаем жизни ограды на 2.5 с отбрасыванием дробной части
		if (other.tag == "enemyProjectile_Boss" && life > 0) life -= 10;
   	
	}
	
	
}
