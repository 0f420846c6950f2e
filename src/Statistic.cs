using UnityEngine;
using UnityEngine.UI;

public class Statistic : MonoBehaviour { // class

	public GameObject speed;
	public GameObject power;
	

		
	/// <summary>
	/// Sets the speed and power bar widths for the selected vehicle on every frame, so a shop
	/// change shows at once.
	/// </summary>
	void Update () {	
		
		// Each vehicle from 1 to 5 sets its own fixed widths; speed and power are kept in separate
		// blocks.
		if(Shop.player_object==1){
			
			Vector3 speed_Local_Scale = speed.transform.localScale; // Store the current scale
			speed_Local_Scale.x = 0.5f; // Update x axis
			speed.transform.localScale = speed_Local_Scale; // Store this new scale
	
		}
		
		if(Shop.player_object==1){
			
			Vector3 power_Local_Scale = power.transform.localScale; // Store the current scale
			power_Local_Scale.x = 0.3f; // Update x axis
			power.transform.localScale = power_Local_Scale; // Store this new scale
	
		}		
		
		
		
		// Vehicle 2 is slightly above vehicle 1 on both bars, 0.52 against 0.5 for speed and 0.34
		// against 0.3 for power.
		if(Shop.player_object==2){
			
			Vector3 speed_Local_Scale = speed.transform.localScale; // Store the current scale
			speed_Local_Scale.x = 0.52f; // Update x axis
			speed.transform.localScale = speed_Local_Scale; // Store this new scale
	
		}
		
		if(Shop.player_object==2){
			
			Vector3 power_Local_Scale = power.transform.localScale; // Store the current scale
			power_Local_Scale.x = 0.34f; // Update x axis
			power.transform.localScale = power_Local_Scale; // Store this new scale
	
		}
		
		
		if(Shop.player_object==3){
			
			Vector3 speed_Local_Scale = speed.transform.localScale; // Store the current scale
			speed_Local_Scale.x = 0.56f; // Update x axis
			speed.transform.localScale = speed_Local_Scale; // Store this new scale
	
		}
		
		if(Shop.player_object==3){
			
			Vector3 power_Local_Scale = power.transform.localScale; // Store the current scale
			power_Local_Scale.x = 0.55f; // Update x axis
			power.transform.localScale = power_Local_Scale; // Store this new scale
	
		}
		
		
				
		if(Shop.player_object==4){
			
			Vector3 speed_Local_Scale = speed.transform.localScale; // Store the current scale
			speed_Local_Scale.x = 0.64f; // Update x axis
			speed.transform.localScale = speed_Local_Scale; // Store this new scale
	
		}
		
		if(Shop.player_object==4){
			
			Vector3 power_Local_Scale = power.transform.localScale; // Store the current scale
			power_Local_Scale.x = 0.7f; // Update x axis
			power.transform.localScale = power_Local_Scale; // Store this new scale
	
		}
		
		
			
		// Vehicle 5 has the widest bars. Any value outside 1 to 5 leaves the previous widths
		// unchanged.
		if(Shop.player_object==5){
			
			Vector3 speed_Local_Scale = speed.transform.localScale; // Store the current scale
			speed_Local_Scale.x = 0.72f; // Update x axis
			speed.transform.localScale = speed_Local_Scale; // Store this new scale
	
		}
		
		if(Shop.player_object==5){
			
			Vector3 power_Local_Scale = power.transform.localScale; // Store the current scale
			power_Local_Scale.x = 0.74f; // Update x axis
			power.transform.localScale = power_Local_Scale; // Store this new scale
	
		}
		
		
	}

}
