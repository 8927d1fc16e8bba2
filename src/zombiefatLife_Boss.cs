/*
 * Tracks a boss zombie's health, starting at 500, 600 or 700 by stored difficulty and cut on each
 * trigger entry tagged "bala". Once Update finds it at or below zero, it spawns inimigo_morto at
 * posicao_inimigo and calls cloneMorto to add one to the score and destroy zombieToDestroy.
 */
using UnityEngine;

public class zombiefatLife_Boss : MonoBehaviour {
	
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
		
		gameObject.animation.AddClip(die, "die");
		
		Difficulty = PlayerPrefs.GetString("Difficulty");
		
		if(Difficulty == "Easy")
			life = 500;
		
		if(Difficulty == "Medium")
			life = 600;

		if(Difficulty == "Hard")
			life = 700;
		
		shader1 =	Shader.Find ("Diffuse");
		shader2 = Shader.Find ("Self-Illumin/VertexLit");
		
		if(PlayerPrefs.GetInt("ShaderPref") == 0)
			zombieRender.renderer.material.shader = shader2;
		
		if(PlayerPrefs.GetInt("ShaderPref") == 1)
			zombieRender.renderer.material.shader = shader1;
		
	}
	
	public void OnTriggerEnter(Collider other) {
		
		if(other.tag == "bala"){
				
				// An active instaKill swaps the usual 25 for the 100-point hit below instead of
				// killing outright, so Easy's 500 takes five such hits against twenty plain ones.
				if(!(PERK == "instaKill" && perkInUse))
					life -= 25;
			
				if(PERK == "instaKill" && perkInUse)
					life -= 100;
			
				// With extraDamage each hit costs 75, so Easy's 500 needs seven hits, since six
				// leave 50.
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
