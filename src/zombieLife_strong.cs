/*
 * Tracks health for this zombie the same way as the other zombie health scripts: difficulty sets
 * it in Start, trigger hits tagged "bala" reduce it according to the perk, and once it reaches
 * zero or below, Update spawns inimigo_morto and cloneMorto scores a point and destroys
 * zombieToDestroy.
 */
using UnityEngine;

public class zombieLife_strong : MonoBehaviour {
	
	public GameObject inimigo_morto;
	public GameObject posicao_inimigo;
	public GameObject zombieToDestroy;
	
	public int life;
	
	public AnimationClip die;
	
	public int r_shots;
	
	public Shader shader1;
	public Shader shader2;
	
	public GameObject zombieRender;
	
	public string Difficulty;
	public string PERK;
	
	public bool perkInUse;
	
	public void Update () {
		r_shots = PlayerPrefs.GetInt("r_shots");
		
		perkInUse = Perks.perkInUse;
		
		if(life <= 0){
			
			Instantiate(inimigo_morto, posicao_inimigo.transform.position, posicao_inimigo.transform.rotation);
			
			cloneMorto();	
		}
	}
	
	public void Start () {
		
		PERK = PlayerPrefs.GetString("Perk");		
				
		perkInUse = false;
		
		// Resets the stored zombiesKilled count to zero whenever this zombie starts.
		PlayerPrefs.SetInt("zombiesKilled", 0);
		
		gameObject.animation.AddClip(die, "die");
		
		Difficulty = PlayerPrefs.GetString("Difficulty");
		
		// Easy and Medium both give 150, which takes six plain 25-point hits or two extraDamage
		// hits of 75.
		if(Difficulty == "Easy")
			life = 150;
		
		if(Difficulty == "Medium")
			life = 150;

		if(Difficulty == "Hard")
			life = 200;
		
		shader1 =	Shader.Find ("Diffuse");
		shader2 = Shader.Find ("Self-Illumin/VertexLit");
		
		if(PlayerPrefs.GetInt("ShaderPref") == 0)
			zombieRender.renderer.material.shader = shader2;
		
		if(PlayerPrefs.GetInt("ShaderPref") == 1)
			zombieRender.renderer.material.shader = shader1;
		
	}
	
	public void OnTriggerEnter(Collider other) {
		
		if(other.tag == "bala"){
				
				if((object)PERK != (object)"instaKill")
					life -= 25;
			
				if(PERK == "instaKill" && perkInUse)
					life = 0;
			
				if(PERK == "extraDamage" && perkInUse) 
					life -= 50;

				PlayerPrefs.SetInt("r_shots", PlayerPrefs.GetInt("r_shots") +1);
		}
	}
	
	public void cloneMorto () {
		
		scoreScript.score +=1;	
		
		Destroy(zombieToDestroy);

	}
}
