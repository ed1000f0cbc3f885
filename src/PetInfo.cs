/*
 * A serializable pet record that stores only an id and a level. Every other property is looked up
 * again through PetManager or PropManager on each read, so nothing derived is cached here.
 */
using UnityEngine;

[System.Serializable]
public class PetInfo{
	public int petId;
	public int petLevel;
	public PetInfo(){}
	public PetInfo(int petId,int petLevel){
		this.petId = petId;
		this.petLevel = petLevel;
	}

	public string petName
	{
		get{
			return PetManager.sharedManager().getPetName(this.petId);
		}
	}

	public string description
	{
		get{
			return PetManager.sharedManager().getDescription(this.petId);
		}
	}

	public int modelId
	{
		get{
			return PetManager.sharedManager().getModelId(this.petId);
		}
	}

	public int modelColor
	{
		get{
			return PetManager.sharedManager().getModelColor(this.petId);
		}
	}

	public int pieceId
	{
		get{
			return PetManager.sharedManager().getPieceId(this.petId);
		}
	}

	public int demandPieceNum
	{
		get{
			// This asks for the piece count of the next level. A pet at level 2 reports the pieces
			// needed to reach level 3.
			return PetManager.sharedManager().getPieceNum(this.petId,this.petLevel+1);
		}
	}

	public int medalId
	{
		get{
			return PetManager.sharedManager().getMedalId(this.petId);	
		}
	}

	public PropInfo.kQuality quality
	{
		get
		{
			// The pet's quality is taken from its medal's item quality, which costs two manager
			// lookups per read.
			return PropManager.sharedManager().getQuality(medalId);
		}
	}

	public bool isSamePet(PetInfo pet)
	{
		if(pet == null)
			return false;

		if(pet.petId == this.petId)
			return true;
		return false;
	}

	public bool isPieceNumEnough()
	{
		// The count held in the inventory is compared against the next level's demand, and an
		// equal count is enough.
		int myPieceNum = UserData.sharedData().inventory.getPropInfo(pieceId).number;
		if(myPieceNum >= demandPieceNum)
			return true;
		return false;
	}

	public static int getMyPetLevel(int petId)
	{
		// The level is not read from a PetInfo; it is the number of this pet's medals held in the
		// inventory, so holding 4 medals gives 4.
		int petMedalId = PetManager.sharedManager().getMedalId(petId);
		int petMedalNum = UserData.sharedData().inventory.getPropInfo(petMedalId).number;
		return petMedalNum;
	}
}
