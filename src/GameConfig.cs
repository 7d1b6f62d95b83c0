namespace com.torvinex.wolf.config
{
	using System;

	/// <summary>
	/// The config entries that records reference by id. The program sets it as raksha's database
	/// (RakshaItem.db), through which the records' references resolve.
	/// </summary>
	public class GameConfig
	{
		public AllianceProjectTemplate[] allianceProjects = new AllianceProjectTemplate[0];
		public AllianceRole[] allianceRoleConfigs = new AllianceRole[0];
		public QuestTemplate[] quests = new QuestTemplate[0];
		public Statue[] statues = new Statue[0];
		public PlayerSwitch[] playerSwitches = new PlayerSwitch[0];
		public TitanTemplate[] titans = new TitanTemplate[0];
		public UnityAsset[] unityAssets = new UnityAsset[0];
		public BuildingTemplate[] buildings = new BuildingTemplate[0];
		public RequirementTemplate[] requirements = new RequirementTemplate[0];
		public AbilityTemplate[] abilities = new AbilityTemplate[0];

		// Each lookup gives the first entry with that id, or null.
		public AllianceProjectTemplate GetAllianceProjectById(string id)
		{
			return Array.Find(this.allianceProjects, entry => entry.id == id);
		}

		public AllianceRole GetAllianceRoleConfigById(string id)
		{
			return Array.Find(this.allianceRoleConfigs, entry => entry.id == id);
		}

		public QuestTemplate GetQuestById(string id)
		{
			return Array.Find(this.quests, entry => entry.id == id);
		}

		public Statue GetStatueById(string id)
		{
			return Array.Find(this.statues, entry => entry.id == id);
		}

		public PlayerSwitch GetPlayerSwitcheById(string id)
		{
			return Array.Find(this.playerSwitches, entry => entry.id == id);
		}

		public TitanTemplate GetTitanById(string id)
		{
			return Array.Find(this.titans, entry => entry.id == id);
		}

		public UnityAsset GetUnityAssetById(string id)
		{
			return Array.Find(this.unityAssets, entry => entry.id == id);
		}

		public BuildingTemplate GetBuildingById(string id)
		{
			return Array.Find(this.buildings, entry => entry.id == id);
		}

		public RequirementTemplate GetRequirementById(string id)
		{
			return Array.Find(this.requirements, entry => entry.id == id);
		}

		// Each list is as long as the ids, with null where no entry has the id.
		public UnityAsset[] GetUnityAssetsList(string[] ids)
		{
			return Array.ConvertAll(ids, this.GetUnityAssetById);
		}

		public AbilityTemplate[] GetAbilitiesList(string[] ids)
		{
			return Array.ConvertAll(ids, id => Array.Find(this.abilities, entry => entry.id == id));
		}
	}
}
