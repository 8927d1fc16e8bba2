/*
 * Keeps a zombie's health, set in Start from the stored difficulty and lowered whenever a trigger
 * tagged "bala" enters; damage depends on the stored perk name and the perk flag copied from Perks
 * each frame. When Update finds health at or below zero it spawns inimigo_morto at
 * posicao_inimigo's pose, then cloneMorto adds one to the score and destroys zombieToDestroy.
 */
using UnityEngine;

public class zombieLife_fat : MonoBehaviour {
	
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
		// The shot counter is reread every frame; a hit adds to the stored total itself, so hits in
		// one frame all count.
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
		
		// Any other difficulty string leaves life at its serialized value.
		if(Difficulty == "Easy")
			life = 100;
		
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
			
				// With extraDamage active a hit costs 75 in total, so Easy's 100 falls to 25 and
				// then to -50, dying on the second hit.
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
