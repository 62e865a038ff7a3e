/*
 * Defines an XML-serializable OEMInfo record, whose type is written as an attribute and whose
 * value is written as element text, plus an ArrayList collection with OEMInfo-typed add, insert,
 * remove and indexer.
 */
namespace Intel.Mobile.WiMAXCU.UI.Dashboard
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class OEMInfoCollection : System.Collections.ArrayList {
    	public OEMInfo Add(OEMInfo obj) {
    		base.Add(obj);
    		return obj;
    	}
    	
    	/// <summary>
    	/// Appends a new empty OEMInfo and returns it, so the caller fills in its fields
    	/// afterwards.
    	/// </summary>
    	public OEMInfo Add() {
    		return Add(new OEMInfo());
    	}
    	
    	public void Insert(int index, OEMInfo obj) {
    		base.Insert(index, obj);
    	}
    	
    	public void Remove(OEMInfo obj) {
    		base.Remove(obj);
    	}
    	
    	/// <summary>
    	/// Casts the stored item, so anything that is not an OEMInfo, added through the untyped
    	/// base methods, throws InvalidCastException here.
    	/// </summary>
    	public new OEMInfo this[int index] {
    		get {
    			return ((OEMInfo)(base[index]));
    		}
    		set {
    			base[index] = value;
    		}}}
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="OEMInfo")]
    public class OEMInfo {
    	[System.Xml.Serialization.XmlAttributeAttribute(AttributeName="type", DataType="string")]
    	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    	public string __type;
    	
    	[System.Xml.Serialization.XmlTextAttribute(DataType="string")]
    	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    	public string __Value;
    	/// <summary>
    	/// Ignored by XmlSerializer so that only the public fields are written and the data is not
    	/// serialized twice.
    	/// </summary>
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public string type {
    		get {
    			return this.__type;
    		}
    		set {
    			this.__type = value;
    		}}
    	
    	[System.Xml.Serialization.XmlIgnoreAttribute()]
    	public string Value {
    		get {
    			return this.__Value;
    		}
    		set {
    			this.__Value = value;
    		}}}
}
