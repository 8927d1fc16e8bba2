/*
 * Holds a regular zombie's health: Start sets it by difficulty, each trigger tagged "bala" that
 * enters subtracts according to the stored perk, and Update, on seeing zero or less, spawns the
 * inimigo_morto prefab at posicao_inimigo and calls cloneMorto to add a point and destroy
 * zombieToDestroy. The perk flag is refreshed from Perks in Update, so a hit uses the value from
 * the latest frame.
 */
using UnityEngine;

public class zombieLife_regular : MonoBehaviour {
	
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
		
		// Every instance's Start writes zero to the stored zombiesKilled count.
		PlayerPrefs.SetInt("zombiesKilled", 0);
		
		gameObject.animation.AddClip(die, "die");
		
		Difficulty = PlayerPrefs.GetString("Difficulty");
		
		if(Difficulty == "Easy")
			life = 100;
		
		if(Difficulty == "Medium")
			life = 150;

		if(Difficulty == "Hard")
			life = 200;
		
		shader1 =	Shader.Find ("Diffuse");
		shader2 = Shader.Find ("Self-Illumin/VertexLit");
		
		// A ShaderPref other than 0 or 1 leaves the material's shader as it was.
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
