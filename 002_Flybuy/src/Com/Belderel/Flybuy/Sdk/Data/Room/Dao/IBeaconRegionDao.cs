using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Belderel.Flybuy.Sdk.Data.Room.Dao
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/interface[@name='BeaconRegionDao']"
	[Register ("com/belderel/flybuy/sdk/data/room/dao/BeaconRegionDao", "", "Com.Belderel.Flybuy.Sdk.Data.Room.Dao.IBeaconRegionDaoInvoker")]
	public partial interface IBeaconRegionDao : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/interface[@name='BeaconRegionDao']/method[@name='delete' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.room.domain.BeaconRegion']]"
		[Register ("delete", "(Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V", "GetDelete_Lcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_Handler:Com.Belderel.Flybuy.Sdk.Data.Room.Dao.IBeaconRegionDaoInvoker, Flybuy")]
		void Delete (global::Flybuy.Data.BeaconRegion beaconRegion);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/interface[@name='BeaconRegionDao']/method[@name='deleteAll' and count(parameter)=0]"
		[Register ("deleteAll", "()V", "GetDeleteAllHandler:Com.Belderel.Flybuy.Sdk.Data.Room.Dao.IBeaconRegionDaoInvoker, Flybuy")]
		void DeleteAll ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.belderel.flybuy.sdk.data.room.dao']/interface[@name='BeaconRegionDao']/method[@name='insertAll' and count(parameter)=1 and parameter[1][@type='com.belderel.flybuy.sdk.data.room.domain.BeaconRegion[]']]"
		[Register ("insertAll", "([Lcom/belderel/flybuy/sdk/data/room/domain/BeaconRegion;)V", "GetInsertAll_arrayLcom_belderel_flybuy_sdk_data_room_domain_BeaconRegion_Handler:Com.Belderel.Flybuy.Sdk.Data.Room.Dao.IBeaconRegionDaoInvoker, Flybuy")]
		void InsertAll (params global::Flybuy.Data.BeaconRegion[] region);
	}
}
