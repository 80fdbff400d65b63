 /*
  * Saves or loads one cloud save slot through Play Games saved games and shows the result in a UI
  * text. OpenSave opens the slot only when the local user is authenticated. SavedGameOpen then
  * either commits the ASCII bytes of GetSaveString with a timestamped description, or reads the
  * slot's bytes back. SaveUpdate and SaveRead report success or the failure status in texto. Start
  * clears all PlayerPrefs.
  */
 using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public class Guardado : MonoBehaviour {

	public Text texto;
	bool isSaving;


	private string GetSaveString()  {

		string capital = "Pakistan";
		return capital;
	}


	public void Start(){
		PlayerPrefs.DeleteAll ();
	}

	public void OpenSave(bool saving){
		if (Social.localUser.authenticated) {
			// Kept in a field because SavedGameOpen receives only status and metadata, so this
			// flag is how it knows whether to write or read.
			isSaving = saving;
			((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution ("MyCloudFile", DataSource.ReadCacheOrNetwork,
				// Cloud Save changes made after being offline (or if someone plays on another device)
				ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpen);
		}
	}

	void SavedGameOpen(SavedGameRequestStatus reqStatus, ISavedGameMetadata metadata){
		if (reqStatus == SavedGameRequestStatus.Success) {
			if (isSaving) {
				//saving data to cloud
				byte[] data = System.Text.ASCIIEncoding.ASCII.GetBytes (GetSaveString ());
				SavedGameMetadataUpdate upate;
				var updateBuilder = new SavedGameMetadataUpdate.Builder ();

				upate = updateBuilder.WithUpdatedDescription ("Save At :" + System.DateTime.Now.ToString ()).Build ();
				((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate (metadata, upate, data, SaveUpdate);
			} else {

				//reading data from the cloud
				((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData (metadata, SaveRead);
				
				

			}


			
		}


	}

	void SaveUpdate (SavedGameRequestStatus reqStatus, ISavedGameMetadata metadata){

		if (reqStatus == SavedGameRequestStatus.Success) {
			texto.text = "data saved sucessfully!!";
		} else {

			texto.text = reqStatus.ToString () + "failed to save";
		}



	}

	void SaveRead (SavedGameRequestStatus reqStatus, byte[] data){

		if (reqStatus == SavedGameRequestStatus.Success) {

			string capital = System.Text.ASCIIEncoding.ASCII.GetString(data);

			texto.text = "data read sucessfully!!"+capital;
		} else {

			texto.text = "data read failed"+ reqStatus.ToString();

		}



		
	}




}
