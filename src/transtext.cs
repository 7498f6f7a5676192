/*
 * Converts a CSV file once at start. Each line of before.csv is written to after.txt wrapped in
 * braces with a trailing comma, and both files sit in a fixed directory.
 */
using UnityEngine;
using System.IO;
public class transtext : MonoBehaviour {
	
	public string file_path;
	
	public  StreamWriter stream_write;
	public StreamReader stream_read;
	void Start () {
	
		file_path = @"C:\Users\Administrator\Desktop\";
		
		stream_write = new StreamWriter (file_path+ "after.txt") ;
		stream_read = new StreamReader (file_path+"before.csv") ;
		
		// Peek returns -1 at the end of the stream, so every line is copied; an empty line becomes
		// {},.
		while( stream_read.Peek() > -1 ){
		string line = "{"+stream_read.ReadLine()+"},";
		
		stream_write.WriteLine (line);
			 
		}
		
		stream_write.Close();
		stream_read.Close();
	}
	
	void Update () {
	
	}
}
