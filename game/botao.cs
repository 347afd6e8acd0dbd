/*
 * Drives a weapon showcase by mouse clicks: each click casts a ray from the main camera and acts
 * on the tag of the object hit. The tags "next" and "previous" step PosicaoArma between 1 and 11,
 * "fire" shoots the selected weapon and "reaload" resets its shot counter, and Update slides this
 * object along z to the slot of the selected weapon. Firing is gated by onoff, which a shot clears
 * and which loadtime or loadtime2 set again after a delay. Meanwhile fogo1 to fogo11 flash the
 * matching muzzle object for 0.05 seconds. Each numbered field set is indexed by the same weapon
 * number, 1 to 11.
 */
using UnityEngine;
using System.Collections;
public class Botões : MonoBehaviour {
	/// <summary>
	/// True while a shot may be fired; cleared by each fire click and set again by the cooldowns
	/// and by the "reaload", "next" or "previous" clicks.
	/// </summary>
	public bool onoff;
	/// <summary>
	/// Selected weapon, kept between 1 and 11 by the next and previous handlers; it picks the z
	/// slot, the shot counter and the effects used.
	/// </summary>
	public int PosicaoArma;
	public float VeloRotacao;
	public GameObject propaganda;
	public GameObject gun1;
	public GameObject gun2;
	public GameObject gun3;
	public GameObject gun4;
	public GameObject gun5;
	public GameObject gun6;
	public GameObject gun7;
	public GameObject gun8;
	public GameObject gun9;
	public GameObject gun10;
	public GameObject gun11;
	public GameObject gunblaser;
	//GUN som
	public AudioClip gunsom1;
	public AudioClip gunsom2;
	public AudioClip gunsom3;
	public AudioClip gunsom4;
	public AudioClip gunsom5;
	public AudioClip gunsom6;
	public AudioClip gunsom7;
	public AudioClip gunsom8;
	public AudioClip gunsom9;
	public AudioClip gunsom10;
	public AudioClip gunsom11;
	//municao
	public int gunmunicao1;
	public int gunmunicao2;
	public int gunmunicao3;
	public int gunmunicao4;
	public int gunmunicao5;
	public int gunmunicao6;
	public int gunmunicao7;
	public int gunmunicao8;
	public int gunmunicao9;
	public int gunmunicao10;
	public int gunmunicao11;
	//animação
	public AnimationClip gunanimacao1;
	public AnimationClip gunanimacao2;
	public AnimationClip gunanimacao3;
	public AnimationClip gunanimacao4;
	public AnimationClip gunanimacao5;
	public AnimationClip gunanimacao6;
	public AnimationClip gunanimacao7;
	public AnimationClip gunanimacao8;
	public AnimationClip gunanimacao9;
	public AnimationClip gunanimacao10;
	public AnimationClip gunanimacao11;
	
	/// <summary>
	/// Muzzle flash objects, hidden in Start and shown for one 0.05 second blink by the fogo
	/// coroutine of the same number.
	/// </summary>
	public GameObject gunfire1;
	public GameObject gunfire2;
	public GameObject gunfire3;
	public GameObject gunfire4;
	public GameObject gunfire5;
	public GameObject gunfire6;
	public GameObject gunfire7;
	public GameObject gunfire8;
	public GameObject gunfire9;
	public GameObject gunfire10;
	public GameObject gunfire11;
	public GameObject gunposicao1;
	
	//Tempo
	public float timeWait = 0.5f;
	// Counts the cooldowns started; only the latest one sets onoff again.
	int recarga;
	// Use this for initialization
	public void Start () {
		timeWait = 0.3f;
		onoff=true;
		PosicaoArma=1;
		// Hiding every flash here means each one is only seen during its fogo blink.
		gunfire1.transform.renderer.enabled=false;
		gunfire2.transform.renderer.enabled=false;
		gunfire3.transform.renderer.enabled=false;
		gunfire4.transform.renderer.enabled=false;
		gunfire5.transform.renderer.enabled=false;
		gunfire6.transform.renderer.enabled=false;
		gunfire7.transform.renderer.enabled=false;
		gunfire8.transform.renderer.enabled=false;
		gunfire9.transform.renderer.enabled=false;
		gunfire10.transform.renderer.enabled=false;
		gunfire11.transform.renderer.enabled=false;

	
	}
	
	// Update is called once per frame
	public void Update () {
// Snaps z to the selected weapon's slot each frame while keeping x and y, so after a step from 2
// to 3 the object jumps from z 4.9 to z 10 on the next frame; a value outside 1 to 11 would leave
// z unchanged.
if(PosicaoArma==1){
			transform.position = new Vector3(transform.position.x,transform.position.y,0);	
	}
	if(PosicaoArma==2){
			transform.position = new Vector3(transform.position.x,transform.position.y,4.9f);
	}
	if(PosicaoArma==3){
			transform.position = new Vector3(transform.position.x,transform.position.y,10);
	}
	if(PosicaoArma==4){
			transform.position = new Vector3(transform.position.x,transform.position.y,15);
	}
	if(PosicaoArma==5){
			transform.position = new Vector3(transform.position.x,transform.position.y,20);
	}
	if(PosicaoArma==6){
			transform.position = new Vector3(transform.position.x,transform.position.y,27);
	}
	if(PosicaoArma==7){
			transform.position = new Vector3(transform.position.x,transform.position.y,32.9f);
	}
	if(PosicaoArma==8){
			transform.position = new Vector3(transform.position.x,transform.position.y,41);
	}
	if(PosicaoArma==9){
			transform.position = new Vector3(transform.position.x,transform.position.y,48.15f);
	}
	if(PosicaoArma==10){
			transform.position = new Vector3(transform.position.x,transform.position.y,54);
	}
	if(PosicaoArma==11){
			transform.position = new Vector3(transform.position.x,transform.position.y,61);
	}
	
	
		// for detecting rays from the screen
	if(Input.GetMouseButtonDown(0)){
		RaycastHit hit = new RaycastHit();		
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);		
		if(Physics.Raycast(ray, out hit)){
			VeloRotacao =200 *Time.deltaTime;	
			// These run before the next and previous handlers below, so they see the position
			// before the step: a "next" click on weapon 4 spawns propaganda and then moves to 5.
			if(hit.transform.tag=="next" && PosicaoArma==4){
			Instantiate(propaganda);
			}
			
			if(hit.transform.tag=="next" && PosicaoArma==10){
			Instantiate(propaganda);
			}
			
			if(hit.transform.tag=="previous" && PosicaoArma==6){
			Instantiate(propaganda);
			}
			
			// Resets only the selected weapon's counter and reopens firing at once, even while a
			// cooldown is still running.
			if(hit.transform.tag == "reaload"){
				print("reaload");
				onoff=true;
				if(PosicaoArma==1) gunmunicao1=0;
				if(PosicaoArma==2) gunmunicao2=0;
				if(PosicaoArma==3) gunmunicao3=0;
				if(PosicaoArma==4) gunmunicao4=0;
				if(PosicaoArma==5) gunmunicao5=0;
				if(PosicaoArma==6) gunmunicao6=0;
				if(PosicaoArma==7) gunmunicao7=0;
				if(PosicaoArma==8) gunmunicao8=0;
				if(PosicaoArma==9) gunmunicao9=0;
				if(PosicaoArma==10) gunmunicao10=0;
				if(PosicaoArma==11) gunmunicao11=0;
			}
			
			// onoff is cleared before the cap check, so a click on a weapon whose counter has
			// reached its cap starts no cooldown and firing stays off until "reaload", "next" or
			// "previous" sets onoff again.
			if(hit.transform.tag == "fire" && onoff){
				print("fire");
				onoff=false;
				// Weapons 1, 3 and 5 use the 0.7 second loadtime2 and the rest use loadtime;
				// weapons 6 to 11 play the animation already on their object without adding a
				// clip.
				if(PosicaoArma==1 && gunmunicao1 < 6){
				StartCoroutine(fogo1());
				gunmunicao1+=1;
				audio.PlayOneShot(gunsom1);
				gun1.animation.AddClip(gunanimacao1,"tirom87t");
				gun1.animation.Play();
				StartCoroutine(loadtime2());
				}
				if(PosicaoArma==2 && gunmunicao2 < 12){
					StartCoroutine(fogo2());
					gunmunicao2+=1;
					audio.PlayOneShot(gunsom2);
					gun2.animation.AddClip(gunanimacao2,"deagle");
					gun2.animation.Play();
					print(gunmunicao2);
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==3 && gunmunicao3 < 4){
					gunblaser.transform.Rotate(0,0,0);
					StartCoroutine(fogo3());
					gunmunicao3+=1;
					audio.PlayOneShot(gunsom3);
					gun3.animation.AddClip(gunanimacao3,"blaser");
					gun3.animation.Play();
					StartCoroutine(loadtime2());
				}
				if(PosicaoArma==4 && gunmunicao4 < 15 ){
					StartCoroutine(fogo4());
					gunmunicao4+=1;
					audio.PlayOneShot(gunsom4);
					gun4.animation.AddClip(gunanimacao4,"mp5");
					gun4.animation.Play();
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==5 && gunmunicao5 < 10){
					StartCoroutine(fogo5());
					gunmunicao5+=1;
					audio.PlayOneShot(gunsom5);
					gun5.animation.AddClip(gunanimacao5,"STW");
					gun5.animation.Play();
					StartCoroutine(loadtime2());
				}
				if(PosicaoArma==6 && gunmunicao6 < 24){
					StartCoroutine(fogo6());
					gunmunicao6+=1;
					audio.PlayOneShot(gunsom6);
					gun6.animation.Play();
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==7 && gunmunicao7 < 24){
					StartCoroutine(fogo7());
					gunmunicao7+=1;
					audio.PlayOneShot(gunsom7);
					gun7.animation.Play();
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==8 && gunmunicao8 < 24){
					StartCoroutine(fogo8());
					gunmunicao8+=1;
					audio.PlayOneShot(gunsom8);
					gun8.animation.Play();
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==9 && gunmunicao9 < 24){
					StartCoroutine(fogo9());
					gunmunicao9+=1;
					audio.PlayOneShot(gunsom9);
					gun9.animation.Play();
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==10 && gunmunicao10 < 12){
					StartCoroutine(fogo10());
					gunmunicao10+=1;
					audio.PlayOneShot(gunsom10);
					gun10.animation.Play();
					StartCoroutine(loadtime());
				}
				if(PosicaoArma==11 && gunmunicao11 < 10){
					StartCoroutine(fogo11());
					gunmunicao11+=1;
					audio.PlayOneShot(gunsom11);
					gun11.animation.Play();
					StartCoroutine(loadtime());
				}	
				
			}
			// Moving also sets onoff, so a weapon left in cooldown or at its cap does not block
			// the next one; at 11 the click only prints the position.
			if(hit.transform.tag=="next"){
				onoff=true;
				if(PosicaoArma<11){
				PosicaoArma=PosicaoArma+1;
				}
				print(PosicaoArma);
				}
			if(hit.transform.tag=="previous"){
				onoff=true;
				if(PosicaoArma>1){
				PosicaoArma=PosicaoArma-1;
				}
				print(PosicaoArma);
			}
		}
}
	}
    /// <summary>
    /// Cooldown for fast weapons; re-enables firing after timeWait seconds (0.3 after Start),
    /// unless a later shot has started its own cooldown.
    /// </summary>
    public IEnumerator loadtime(){
	// Takes a ticket from the shared counter. For example, a shot at time 0 gets ticket 1, a
	// reload reopens firing, and a second shot at 0.1 gets ticket 2; when the first wait ends at
	// 0.3 its ticket no longer matches, so only the second cooldown, ending at 0.4, sets onoff.
	int esta = ++recarga;
	yield return new WaitForSeconds(timeWait);
	print("testentadosdfsdtempo");
	if(esta==recarga) onoff=true;
		
	}
	/// <summary>
	/// Cooldown for slow weapons; re-enables firing after 0.7 seconds, unless a later shot has
	/// started its own cooldown.
	/// </summary>
	public IEnumerator loadtime2(){
	// Same ticket check as loadtime but with a fixed 0.7 second wait, so timeWait has no effect on
	// weapons 1, 3 and 5.
	int esta = ++recarga;
	yield return new WaitForSeconds(0.7f);
	print("testentadosdfsdtempo");
	if(esta==recarga) onoff=true;
		
	}
	
	/// <summary>
	/// Shows the flash, waits 0.05 seconds and hides it; fogo2 to fogo11 do the same for their own
	/// flash object.
	/// </summary>
	public IEnumerator fogo1(){
		gunfire1.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire1.transform.renderer.enabled = false;
	}
	public IEnumerator fogo2(){
		gunfire2.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire2.transform.renderer.enabled = false;
	}
	public IEnumerator fogo3(){
		gunfire3.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire3.transform.renderer.enabled = false;
	}
	public IEnumerator fogo4(){
		gunfire4.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire4.transform.renderer.enabled = false;
	}
	public IEnumerator fogo5(){
		gunfire5.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire5.transform.renderer.enabled = false;
	}
	public IEnumerator fogo6(){
		gunfire6.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire6.transform.renderer.enabled = false;
	}
	public IEnumerator fogo7(){
		gunfire7.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire7.transform.renderer.enabled = false;
	}
	public IEnumerator fogo8(){
		gunfire8.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire8.transform.renderer.enabled = false;
	}
	public IEnumerator fogo9(){
		gunfire9.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire9.transform.renderer.enabled = false;
	}
	public IEnumerator fogo10(){
		gunfire10.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire10.transform.renderer.enabled = false;
	}
	public IEnumerator fogo11(){
		gunfire11.transform.renderer.enabled = true;
		yield return new WaitForSeconds (0.05f);
		gunfire11.transform.renderer.enabled = false;
	}
}
