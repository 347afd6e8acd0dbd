/*
 * Spins the selected weapon while the left button is held after a press on an object tagged
 * "rotate". It keeps its own PosicaoArma, stepped between 1 and 11 by "next" and "previous" clicks
 * in the same way as in Botões.
 */
using UnityEngine;

public class rotate : MonoBehaviour {
	public int PosicaoArma;
	public bool ativar;
	public float VeloRotacao;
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
	
	// Use this for initialization
	public void Start () {
		// Computed once from the frame time at Start, so every later frame turns by this same
		// fixed angle whatever the frame rate.
		VeloRotacao =60 *Time.deltaTime;
		PosicaoArma=1;
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(ativar){
				// Axes and sign differ per weapon: 1, 2 and 4 turn about z, 5 turns backwards
				// about y, and the rest turn forwards about y.
				if(PosicaoArma==1) gun1.transform.Rotate(0,0,VeloRotacao);
				if(PosicaoArma==2) gun2.transform.Rotate(0,0,VeloRotacao);
				if(PosicaoArma==3) gun3.transform.Rotate(0,VeloRotacao,0);
				if(PosicaoArma==4) gun4.transform.Rotate(0,0,VeloRotacao);
				if(PosicaoArma==5) gun5.transform.Rotate(0,-VeloRotacao,0);
				if(PosicaoArma==6) gun6.transform.Rotate(0,VeloRotacao,0);
				if(PosicaoArma==7) gun7.transform.Rotate(0,VeloRotacao,0);
				if(PosicaoArma==8) gun8.transform.Rotate(0,VeloRotacao,0);
				if(PosicaoArma==9) gun9.transform.Rotate(0,VeloRotacao,0);
				if(PosicaoArma==10) gun10.transform.Rotate(0,VeloRotacao,0);
				if(PosicaoArma==11) gun11.transform.Rotate(0,VeloRotacao,0);
		}
			
		// A release anywhere stops the spin; the press check comes after it, so a press and
		// release in the same frame leave ativar set by the press.
		if(Input.GetMouseButtonUp(0)) 
            ativar  = false; 		
		if(Input.GetMouseButtonDown(0)) // botão do mouse é pressionado
        {
            RaycastHit hit = new RaycastHit();          
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray, out hit)) //o raio é gerado e podemos identificar tag.
            {
				if(hit.transform.tag== "rotate")
                ativar  = true; 
				if(hit.transform.tag=="next"){
					if(PosicaoArma<11){
					PosicaoArma=PosicaoArma+1;
					}
					print(PosicaoArma);
				}
				if(hit.transform.tag=="previous"){
					if(PosicaoArma>1){
					PosicaoArma=PosicaoArma-1;
					}
					print(PosicaoArma);
				}
				
			}
		
			}
		}
	}
