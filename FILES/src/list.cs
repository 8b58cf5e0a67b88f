/*
 * Builds two fixed tables of session records as 14-by-12 string arrays: one of regular sessions
 * from getRegularList and one of special sessions from getSpecialList. Each call allocates a fresh
 * array and fills it row by row with literal values, advancing a row counter after each block. The
 * class keeps no state, so the two methods can be called in any order and any number of times.
 * Both tables share one column layout. Every value, numeric ones included, is stored as text that
 * the reader has to parse.
 */
using System;
namespace FILES {
	/// <summary>
	/// Has no fields, so nothing is shared between calls. A caller that edits a returned table does
	/// not change what the next call returns, because each call builds a new array.
	/// </summary>
	public class list {
		public list (){}
		/****** MASTER BEATSWAVE SESSIONS *****/
		
		/***
		 * Function getRegularList() -  The first set of list are the REGULAR sessions. 
		 */
		public String[,] getRegularList(){
 			// The first dimension must equal the number of rows written below, which is exactly
 			// 14. Writing a 15th block without raising it throws IndexOutOfRangeException at row
 			// 14, and removing a block leaves a row of nulls at the end. The second dimension
 			// holds the 12 columns, indexed 0 to 11.
 			string[,] listofSessions = new string [14,12]; //the list of sessions array
			// counter is the index of the row being filled. It is raised only after column 11 of a
			// block is written, so every column of a block lands on the same row, and rows come
			// out in the order they are written here.
			int counter =0; 
			// Column 0 is a heading, then \r\n, then a description, so splitting on \r\n gives two
			// lines. In this list the description repeats the column 5 label between double
			// colons.
			listofSessions[counter,0] =  "Beginner's Session \r\n::ALPHA:: Binaural Tones, Modified Train Background." ; 
			// Column 1 is a duration in hh:mm:ss form that TimeSpan.Parse reads; 00:35:00 gives 35
			// minutes.
			listofSessions[counter,1] = "00:35:00" ;
			// Column 2 is a four-digit code kept as text; it has no repeated value among these 14
			// rows.
			listofSessions[counter,2] = "6467" ; 
			// Column 3 grows with the duration in column 1. Rows with the same duration carry the
			// same or nearly the same value (14356 for every 00:35:00 row, 24610 or 24611 for
			// 01:00:00). A 00:20:00 row carries 8204 and a 00:40:00 row 16407, about twice as
			// much, so change this if column 1 changes.
			listofSessions[counter,3] = "14356"; 
			// Column 4 is a whole number shared by rows of the same group, for example 12 for
			// these 35-minute alpha rows and 20 for the hour-long theta rows.
			listofSessions[counter,4] = "12"; 
			// Column 5 is the category, ALPHA or THETA in this list. It matches the marker in
			// column 0, so change both together or the two disagree.
			listofSessions[counter,5] = "ALPHA";	
			// Column 6 is a single number here, the same for every row of a category (9811 for
			// ALPHA, 6225 for THETA). The special list may hold two numbers in this column.
			listofSessions[counter,6] = "9811" ;
			// Column 7 always holds two values joined by a pipe; splitting 17|10 gives 17 and 10.
			// The special list also has fractions such as 7.83 and 6.5, so a reader that parses
			// these parts as integers fails there.
			listofSessions[counter,7] = "17|10" ;
			listofSessions[counter,8] = "13";
			// Column 9 ranges from 0 to 3. Within each group of three background variants the rows
			// take 0, 1 and 2 in some order (Train 0, Beach 2, City 1), and the From A Drowsy
			// State rows take 3.
			listofSessions[counter,9] = "0";
			// Column 10 is 0 in every row of both lists.
			listofSessions[counter,10] = "0";
			// Column 11 differs on every row of both tables. This list uses each of 88 to 101 once
			// and the special list each of 74 to 87 once, so a new row needs a value not yet
			// taken.
			listofSessions[counter,11] = "88";
			counter++;

			
			listofSessions[counter,0] = "Beginner's Session \r\n::ALPHA:: Binaural Tones, Modified Beach Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:35:00" ;
			listofSessions[counter,2] = "2585" ; 
			listofSessions[counter,3] = "14356"; 
			listofSessions[counter,4] = "12"; 
			listofSessions[counter,5] = "ALPHA";	
			listofSessions[counter,6] = "9811" ;
			listofSessions[counter,7] = "17|10" ;
			listofSessions[counter,8] = "13";
			listofSessions[counter,9] = "2";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "90";
			counter++;
				
			listofSessions[counter,0] = "Beginner's Session \r\n::ALPHA:: Binaural Tones, Modified City Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:35:00" ;
			listofSessions[counter,2] = "3158" ; 
			listofSessions[counter,3] = "14356"; 
			listofSessions[counter,4] = "12"; 
			listofSessions[counter,5] = "ALPHA";	
			listofSessions[counter,6] = "9811" ;
			listofSessions[counter,7] = "17|10" ;
			listofSessions[counter,8] = "13";
			listofSessions[counter,9] = "1";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "89";
			counter++;
			
			listofSessions[counter,0] = "Beginner's Session \r\n::THETA:: Binaural Tones, Modified Ambient Background." ; //we add to the current array.
			listofSessions[counter,1] = "01:00:00" ;
			listofSessions[counter,2] = "3156" ; 
			listofSessions[counter,3] = "24611"; 
			listofSessions[counter,4] = "20"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "30";
			listofSessions[counter,9] = "2";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "93";
			counter++;	
			
			listofSessions[counter,0] = "Beginner's Session \r\n::THETA:: Binaural Tones, Modified Rain/Chimes Background." ; //we add to the current array.
			listofSessions[counter,1] = "01:00:00" ;
			listofSessions[counter,2] = "7852" ; 
			listofSessions[counter,3] = "24610"; 
			listofSessions[counter,4] = "20"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "30";
			listofSessions[counter,9] = "1";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "92";
			counter++;	

			listofSessions[counter,0] = "Beginner's Session \r\n::THETA:: Binaural Tones, Modified Flowing Water Background." ; //we add to the current array.
			listofSessions[counter,1] = "01:00:00" ;
			listofSessions[counter,2] = "8501" ; 
			listofSessions[counter,3] = "24610"; 
			listofSessions[counter,4] = "20"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "30";
			listofSessions[counter,9] = "0";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "91";
			counter++;	

			
			// The drowsy-state rows start column 7 lower than the beginner rows of the same
			// category (14|10 against 17|10), while columns 5 and 6 keep the category values.
			listofSessions[counter,0] = "From A Drowsy State \r\n::ALPHA:: Binaural Tones, Modified Piano/Wind Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:30:00" ;
			listofSessions[counter,2] = "2377" ; 
			listofSessions[counter,3] = "12306"; 
			listofSessions[counter,4] = "7"; 
			listofSessions[counter,5] = "ALPHA";	
			listofSessions[counter,6] = "9811" ;
			listofSessions[counter,7] = "14|10" ;
			listofSessions[counter,8] = "13";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "95";
			counter++;	
				
			listofSessions[counter,0] = "From A Drowsy State \r\n::THETA:: Binaural Tones, Modified Chimes/Wind Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:55:00" ;
			listofSessions[counter,2] = "8021" ; 
			listofSessions[counter,3] = "23380"; 
			listofSessions[counter,4] = "15"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "13|6" ;
			listofSessions[counter,8] = "25";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "94";
			counter++;	
				
			// Advanced rows run shorter than the beginner rows of the same category: 00:20:00
			// against 00:35:00 for alpha. Column 3 falls with the duration, from 14356 to 8204.
			listofSessions[counter,0] = "Advanced Session \r\n::ALPHA:: Binaural Tones, Modified Car Ride Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:20:00" ;
			// 0024 keeps its leading zeros only because it is stored as a string. Parsing it to an
			// int and formatting it back gives 24.
			listofSessions[counter,2] = "0024" ; 
			listofSessions[counter,3] = "8204"; 
			listofSessions[counter,4] = "6"; 
			listofSessions[counter,5] = "ALPHA";	
			listofSessions[counter,6] = "9811" ;
			listofSessions[counter,7] = "17|10" ;
			listofSessions[counter,8] = "11";
			listofSessions[counter,9] = "0";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "98";
			counter++;

				
			listofSessions[counter,0] = "Advanced Session \r\n::ALPHA:: Binaural Tones, Modified Restaurant Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:20:00" ;
			listofSessions[counter,2] = "1793" ; 
			listofSessions[counter,3] = "8204"; 
			listofSessions[counter,4] = "6"; 
			listofSessions[counter,5] = "ALPHA";	
			listofSessions[counter,6] = "9811" ;
			listofSessions[counter,7] = "17|10" ;
			listofSessions[counter,8] = "11";
			listofSessions[counter,9] = "1";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "96";
			counter++;

				
			listofSessions[counter,0] = "Advanced Session \r\n::ALPHA:: Binaural Tones, Modified Machinery Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:20:00" ;
			listofSessions[counter,2] = "3179" ; 
			listofSessions[counter,3] = "8204"; 
			listofSessions[counter,4] = "6"; 
			listofSessions[counter,5] = "ALPHA";	
			listofSessions[counter,6] = "9811" ;
			listofSessions[counter,7] = "17|10" ;
			listofSessions[counter,8] = "11";
			listofSessions[counter,9] = "2";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "97";
			counter++;
				
			listofSessions[counter,0] = "Advanced Session \r\n::THETA:: Binaural Tones, Modified Underwater Breathing Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:40:00" ;
			listofSessions[counter,2] = "2587" ; 
			listofSessions[counter,3] = "16407"; 
			listofSessions[counter,4] = "10"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "25";
			listofSessions[counter,9] = "2";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "101";
			counter++;

				
			listofSessions[counter,0] = "Advanced Session \r\n::THETA:: Binaural Tones, Modified Night Sounds Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:40:00" ;
			listofSessions[counter,2] = "5123" ; 
			listofSessions[counter,3] = "16407"; 
			listofSessions[counter,4] = "10"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "25";
			listofSessions[counter,9] = "0";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "100";
			counter++;

				
			listofSessions[counter,0] = "Advanced Session \r\n::THETA:: Binaural Tones, Modified Traffic Background." ; //we add to the current array.
			listofSessions[counter,1] = "00:40:00" ;
			listofSessions[counter,2] = "4753" ; 
			listofSessions[counter,3] = "16407"; 
			listofSessions[counter,4] = "10"; 
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "6225" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "25";
			listofSessions[counter,9] = "1";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "99"; 
			counter++;
			// Returns once all 14 rows are filled, so no cell of the array is null.
			return listofSessions;
		}//getRegularList ends
		
		/***
* Function getSpecialList() -  The second set of list are the Special sessions. 
*/
		public String[,] getSpecialList(){
 				
				// Same 14-by-12 shape and the same column meanings as the regular list, so code
				// that reads one table can read this one. It also has to accept the two-part
				// values in column 6 and the fractions in column 7.
				string[,] listofSessions = new string [14,12]; //the list of sessions array
			int counter =0; 
			// In this list column 0 has no ::ALPHA:: or ::THETA:: marker; the heading is followed
			// by \r\n and the session name.
			listofSessions[counter,0] =  "Special Session \r\nAnti-Addiction" ; 
			listofSessions[counter,1] = "00:30:00" ;
			listofSessions[counter,2] = "1597" ; 
			listofSessions[counter,3] = "12306"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			// Column 6 here is usually two numbers joined by a pipe: 8879|1010 splits into 8879
			// and 1010, and the second part is 1010 or 3330. The Happiness, Headache and Insomnia
			// rows hold a single number, so a reader must handle both forms.
			listofSessions[counter,6] = "8879|1010" ;
			listofSessions[counter,7] = "11|11" ;
			listofSessions[counter,8] = "5";
			// Column 9 is 3 in every row of this list.
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "79";
			counter++;

			
			listofSessions[counter,0] = "Special Session \r\nAnti-Anxiety" ; //we add to the current array.
			listofSessions[counter,1] = "00:45:00" ;
			// 0257 keeps its leading zero only as text, like 0311 further down.
			listofSessions[counter,2] = "0257" ; 
			listofSessions[counter,3] = "18458"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "1021|1010" ;
			// 0|0 still splits into two parts, both zero, so a reader that expects two values per
			// cell gets them here too.
			listofSessions[counter,7] = "0|0" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "75";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nBehavioral/Hyperactivity Treatment" ; //we add to the current array.
			listofSessions[counter,1] = "00:35:00" ;
			listofSessions[counter,2] = "2581" ; 
			listofSessions[counter,3] = "14356"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "9984|1010" ;
			listofSessions[counter,7] = "14|14" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "77";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nCreativity Increase" ; //we add to the current array.
			listofSessions[counter,1] = "00:40:00" ;
			listofSessions[counter,2] = "5634" ; 
			listofSessions[counter,3] = "16407"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "8788|3330" ;
			// Column 7 values can be fractional, and both halves may be equal.
			listofSessions[counter,7] = "7.83|7.83" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "78";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nAccelerated Growth / Healing" ; //we add to the current array.
			listofSessions[counter,1] = "01:10:00" ;
			listofSessions[counter,2] = "5770" ; 
			listofSessions[counter,3] = "28712"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "1890|1010" ;
			listofSessions[counter,7] = "7.83|7.83" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "80";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nHappiness / Depression Treatment" ; //we add to the current array.
			// 01:02:11 is the only duration in either list that is not a whole number of minutes.
			// TimeSpan.Parse keeps the 11 seconds, but code that reads only hours and minutes
			// drops them.
			listofSessions[counter,1] = "01:02:11" ;
			listofSessions[counter,2] = "9872" ; 
			listofSessions[counter,3] = "25509"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			// 0885 is a single value with no pipe part and a leading zero that only survives as
			// text.
			listofSessions[counter,6] = "0885" ;
			listofSessions[counter,7] = "0|0" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "86";
			counter++;

				
			listofSessions[counter,0] = "Special Session \r\nHeadache Relief" ; //we add to the current array.
			listofSessions[counter,1] = "00:20:00" ;
			listofSessions[counter,2] = "0311" ; 
			listofSessions[counter,3] = "8204"; 
			listofSessions[counter,4] = "10"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "6407" ;
			listofSessions[counter,7] = "3|1" ;
			listofSessions[counter,8] = "1";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "81";
			counter++;

				
			listofSessions[counter,0] = "Special Session \r\nImmune System Increase" ; //we add to the current array.
			listofSessions[counter,1] = "00:40:00" ;
			listofSessions[counter,2] = "1573" ; 
			listofSessions[counter,3] = "16407"; 
			listofSessions[counter,4] = "17"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "2289|1010" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "2";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "82";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nInsomnia Treatment" ; //we add to the current array.
			listofSessions[counter,1] = "00:35:00" ;
			listofSessions[counter,2] = "6788" ; 
			listofSessions[counter,3] = "14356"; 
			listofSessions[counter,4] = "8"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "1477" ;
			listofSessions[counter,7] = "15|11" ;
			listofSessions[counter,8] = "1";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "83";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nIntelligence / IQ Increase" ; //we add to the current array.
			listofSessions[counter,1] = "00:41:00" ;
			listofSessions[counter,2] = "7000" ; 
			listofSessions[counter,3] = "16817"; 
			listofSessions[counter,4] = "20"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "3997|3330" ;
			listofSessions[counter,7] = "16|14" ;
			listofSessions[counter,8] = "1";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "74";
			counter++;
				
			listofSessions[counter,0] = "Special Session \r\nPMS Treatment" ; //we add to the current array.
			listofSessions[counter,1] = "00:40:00" ;
			listofSessions[counter,2] = "8508" ; 
			listofSessions[counter,3] = "16407"; 
			listofSessions[counter,4] = "17"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "4700|1010" ;
			// 16|6.5 pairs a whole number with a fraction, so each half must be parsed on its own
			// as a decimal number.
			listofSessions[counter,7] = "16|6.5" ;
			listofSessions[counter,8] = "2";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "84";
			counter++;

				
			listofSessions[counter,0] = "Special Session \r\nStress Reduction" ; //we add to the current array.
			listofSessions[counter,1] = "00:30:00" ;
			listofSessions[counter,2] = "3187" ; 
			listofSessions[counter,3] = "12306"; 
			listofSessions[counter,4] = "11"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "9868|1010" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "85";
			counter++;

				
			listofSessions[counter,0] = "Special Session \r\nSuper-Learning" ; //we add to the current array.
			listofSessions[counter,1] = "01:00:00" ;
			listofSessions[counter,2] = "3156" ; 
			listofSessions[counter,3] = "24611"; 
			listofSessions[counter,4] = "20"; 
			// This row is labelled THETA, not Special, so selecting this table's rows by column 5
			// alone misses it. Its columns 2, 3, 4, 7 and 8 (3156, 24611, 20, 16|6, 30) equal
			// those of the Ambient theta row in the regular list.
			listofSessions[counter,5] = "THETA";	
			listofSessions[counter,6] = "1989|1010" ;
			listofSessions[counter,7] = "16|6" ;
			listofSessions[counter,8] = "30";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "76";
			counter++;	
				
			listofSessions[counter,0] = "Special Session \r\nWake Up!" ; //we add to the current array.
			listofSessions[counter,1] = "00:20:00" ;
			listofSessions[counter,2] = "8779" ; 
			listofSessions[counter,3] = "8204"; 
			listofSessions[counter,4] = "5"; 
			listofSessions[counter,5] = "Special";	
			listofSessions[counter,6] = "5823|3330" ;
			listofSessions[counter,7] = "18|18" ;
			listofSessions[counter,8] = "5";
			listofSessions[counter,9] = "3";
			listofSessions[counter,10] = "0";
			listofSessions[counter,11] = "87";
			counter++;
				
				// Returns after all 14 rows are filled, the same row count as the regular list.
				return listofSessions;
		}//method ends
		
		

	}//class ends
}//namespace ends 
