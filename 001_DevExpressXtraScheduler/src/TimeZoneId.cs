/*
 * Identifies a time zone of the Windows list by the Index value that the list stores with each
 * zone; a zone whose index is not named here is Custom. DateSavingType tells whether stored dates
 * are local times or UTC.
 */
using System;

namespace DevExpress.XtraScheduler {
	#region TimeZoneId
	public enum TimeZoneId {
		Custom = -1,
		Dateline = 0,
		Samoa = 1,
		Hawaiian = 2,
		Alaskan = 3,
		Pacific = 4,
		Mountain = 10,
		MexicoMountain = 13,
		USMountain = 15,
		Central = 20,
		CanadaCentral = 25,
		MexicoCentral = 30,
		CentralAmerica = 33,
		Eastern = 35,
		USEastern = 40,
		SAPacific = 45,
		Atlantic = 50,
		SAWestern = 55,
		PacificSA = 56,
		Newfoundland = 60,
		ESouthAmerica = 65,
		SAEastern = 70,
		Greenland = 73,
		MidAtlantic = 75,
		Azores = 80,
		CapeVerde = 83,
		GMT = 85,
		Greenwich = 90,
		CentralEurope = 95,
		CentralEuropean = 100,
		Romance = 105,
		WEurope = 110,
		WCentralAfrica = 113,
		EEurope = 115,
		Egypt = 120,
		FLE = 125,
		GTB = 130,
		Israel = 135,
		SouthAfrica = 140,
		Russian = 145,
		Arab = 150,
		EAfrica = 155,
		Arabic = 158,
		Iran = 160,
		Arabian = 165,
		Caucasus = 170,
		Afghanistan = 175,
		Ekaterinburg = 180,
		WestAsia = 185,
		India = 190,
		Nepal = 193,
		CentralAsia = 195,
		SriLanka = 200,
		NCentralAsia = 201,
		Myanmar = 203,
		SEAsia = 205,
		NorthAsia = 207,
		China = 210,
		Singapore = 215,
		Taipei = 220,
		WAustralia = 225,
		NorthAsiaEast = 227,
		Korea = 230,
		Tokyo = 235,
		Yakutsk = 240,
		AUSCentral = 245,
		CenAustralia = 250,
		AUSEastern = 255,
		EAustralia = 260,
		Tasmania = 265,
		Vladivostok = 270,
		WestPacific = 275,
		CentralPacific = 280,
		Fiji = 285,
		NewZealand = 290,
		Tonga = 300
	}
	#endregion
	#region DateSavingType
	public enum DateSavingType {
		LocalTime,
		UTC
	}
	#endregion
}
