/*
 * Runs a four-by-four board game against the player. The sixteen counters are indexed row by row
 * (index = row*4 + column), and a line is any row, any column or either diagonal (0,5,10,15 and
 * 3,6,9,12). ShowWhite makes the opponent's white move: it first blocks a line that has three
 * black counters and an open gap, and otherwise places at random. deactivateAll locks input and
 * schedules that move one second later, while activateAll unlocks input. A black line ends the
 * level; a white line or a full board runs restartLevel, resetLevel and showDesk one second apart.
 */
using UnityEngine;

public class Level018Controller : MonoBehaviour {

	/// <summary>
	/// Counter objects in board order. Start reads a CounterLevel018 from each one, and every index
	/// from 0 to 15 is used directly, so sixteen entries are expected.
	/// </summary>
	public GameObject[] arrCounter;

	/// <summary>
	/// Index most recently drawn by the random fallback in ShowWhite.
	/// </summary>
	int curentCounter ;

	/// <summary>
	/// Has a fixed length of 16 and is filled in Start; any entries past arrCounter's length stay
	/// null.
	/// </summary>
	CounterLevel018[] arrCounterComponent ;
	/// <summary>
	/// Set once black fills a line, after which ShowWhite returns at once.
	/// </summary>
	private bool finish;
	/// <summary>
	/// When this is false, the isHard-gated blocking checks in ShowWhite are skipped, so those gaps
	/// are not blocked.
	/// </summary>
	public bool isHard;

	/// <summary>
	/// Fires the show trigger and caches each counter component once, so the later line checks read
	/// from the cache.
	/// </summary>
	void Start () {
		finish = false;
		gameObject.GetComponent<Animator>().SetTrigger("show");
		arrCounterComponent = new CounterLevel018[16] ;
		for(int i=0;i<arrCounter.Length;i++) 
			arrCounterComponent[i] = arrCounter[i].GetComponent<CounterLevel018>();
	}
	
	void Update () {
		
	}

	/// <summary>
	/// Makes the opponent's move. It walks the lines in a fixed order (rows top to bottom, then
	/// columns left to right, then the two diagonals) and tries each line's four gap positions. The
	/// first line with three black counters and a gap that is not active gets white in that gap;
	/// input is then unlocked and the method returns, so at most one counter is placed per call.
	/// Example: with 0, 5 and 10 black, no row or column matches and 15 is not active, so the
	/// main-diagonal check places white at 15.
	/// </summary>
	public void ShowWhite(){

		// ShowWhite is also reached through the Invoke that deactivateAll schedules. Returning
		// here skips activateAll, so the colliders stay disabled and the board remains locked
		// after a win.
		if (finish)
			return ;

	// Row 0 (indices 0–3); in hard mode the gap at 1 is blocked as well. In each of the ten lines,
	// one gap check needs isHard, except row 1, where the checks for gaps 4 and 6 both need it.
	if(arrCounterComponent[0].isBlack() && arrCounterComponent[1].isBlack() && arrCounterComponent[2].isBlack() && !arrCounterComponent[3].isActive()   ){
			arrCounterComponent[3].showWhite() ;
			activateAll() ; 
			return;
		}else
			if(arrCounterComponent[3].isBlack() && arrCounterComponent[1].isBlack() && arrCounterComponent[2].isBlack() && !arrCounterComponent[0].isActive()   ){
				arrCounterComponent[0].showWhite() ; 
				activateAll();
				return;
			}else 
				if(isHard && arrCounterComponent[2].isBlack() && arrCounterComponent[3].isBlack() && arrCounterComponent[0].isBlack() && !arrCounterComponent[1].isActive()   ){
					arrCounterComponent[1].showWhite() ; 
				activateAll();
				return;
			}else
				if(arrCounterComponent[0].isBlack() && arrCounterComponent[1].isBlack() && arrCounterComponent[3].isBlack() && !arrCounterComponent[2].isActive()   ){
					arrCounterComponent[2].showWhite() ; 
					activateAll();
					return;
			}

	
		
		// Row 1 (4–7).
		if(arrCounterComponent[4].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[6].isBlack() &&!arrCounterComponent[7].isActive()   ){
			arrCounterComponent[7].showWhite() ; 
				activateAll();
				return;
		}else 
			if(isHard && arrCounterComponent[7].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[6].isBlack() && !arrCounterComponent[4].isActive()   ){
			arrCounterComponent[4].showWhite() ; 
				activateAll();
				return;
		}else 
			if(arrCounterComponent[6].isBlack() && arrCounterComponent[7].isBlack() && arrCounterComponent[4].isBlack() &&!arrCounterComponent[5].isActive()   ){
			arrCounterComponent[5].showWhite() ; 
				activateAll();
				return;
				
		}else 
			if(isHard && arrCounterComponent[4].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[7].isBlack() &&!arrCounterComponent[6].isActive()   ){
			arrCounterComponent[6].showWhite() ; 
				activateAll();
				return;
		}

		
		// Row 2 (8–11). These chained if statements behave like else-if because every branch
		// returns.
		if( arrCounterComponent[8].isBlack() && arrCounterComponent[9].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[11].isActive()  ) {
			arrCounterComponent[11].showWhite();
				activateAll();
				return;
		}if(isHard &&  arrCounterComponent[11].isBlack() && arrCounterComponent[9].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[8].isActive()  ) {
			arrCounterComponent[8].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[10].isBlack() && arrCounterComponent[11].isBlack() && arrCounterComponent[8].isBlack() && !arrCounterComponent[9].isActive()  ) {
			arrCounterComponent[9].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[8].isBlack() && arrCounterComponent[9].isBlack() && arrCounterComponent[11].isBlack() && !arrCounterComponent[10].isActive()  ) {
			arrCounterComponent[10].showWhite();
				activateAll();
				return;
		}

		// Row 3 (12–15).
		if(arrCounterComponent[12].isBlack() && arrCounterComponent[13].isBlack() && arrCounterComponent[14].isBlack() && !arrCounterComponent[15].isActive()){
			arrCounterComponent[15].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[15].isBlack() && arrCounterComponent[13].isBlack() && arrCounterComponent[14].isBlack() && !arrCounterComponent[12].isActive()){
			arrCounterComponent[12].showWhite();
				activateAll();
				return;
		}if(isHard && arrCounterComponent[14].isBlack() && arrCounterComponent[15].isBlack() && arrCounterComponent[12].isBlack() && !arrCounterComponent[13].isActive()){
			arrCounterComponent[13].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[12].isBlack() && arrCounterComponent[13].isBlack() && arrCounterComponent[15].isBlack() && !arrCounterComponent[14].isActive()){
			arrCounterComponent[14].showWhite();
				activateAll();
				return;
		}

		// Column 0 (0, 4, 8, 12).
		if(arrCounterComponent[0].isBlack() && arrCounterComponent[4].isBlack() && arrCounterComponent[8].isBlack() && !arrCounterComponent[12].isActive()){
			arrCounterComponent[12].showWhite();
				activateAll();
				return;
		}if( arrCounterComponent[12].isBlack() && arrCounterComponent[4].isBlack() && arrCounterComponent[8].isBlack() && !arrCounterComponent[0].isActive()){
			arrCounterComponent[0].showWhite();
				activateAll();
				return;
		}if(isHard &&  arrCounterComponent[0].isBlack() && arrCounterComponent[12].isBlack() && arrCounterComponent[8].isBlack() && !arrCounterComponent[4].isActive()){
			arrCounterComponent[4].showWhite();
				activateAll();
				return;
		}if(  arrCounterComponent[0].isBlack() && arrCounterComponent[12].isBlack() && arrCounterComponent[4].isBlack() && !arrCounterComponent[8].isActive()){
			arrCounterComponent[8].showWhite();
				activateAll();
				return;
		}

		// Column 1 (1, 5, 9, 13).
		if(arrCounterComponent[1].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[9].isBlack() && !arrCounterComponent[13].isActive()  ){
			arrCounterComponent[13].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[13].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[9].isBlack() && !arrCounterComponent[1].isActive()  ) {
			arrCounterComponent[1].showWhite();
				activateAll();
				return;
		}if(isHard && arrCounterComponent[1].isBlack() && arrCounterComponent[13].isBlack() && arrCounterComponent[9].isBlack() && !arrCounterComponent[5].isActive()  ) {
			arrCounterComponent[5].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[1].isBlack() && arrCounterComponent[13].isBlack() && arrCounterComponent[5].isBlack() && !arrCounterComponent[9].isActive()  ) {
			arrCounterComponent[9].showWhite();
				activateAll();
				return;
		}
		
		// Column 2 (2, 6, 10, 14).
		if(arrCounterComponent[2].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[14].isActive()  ){
			arrCounterComponent[14].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[14].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[2].isActive()  ) {
			arrCounterComponent[2].showWhite();
				activateAll();
				return;
		}if(isHard &&  arrCounterComponent[2].isBlack() && arrCounterComponent[14].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[6].isActive()  ) {
			arrCounterComponent[6].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[2].isBlack() && arrCounterComponent[14].isBlack() && arrCounterComponent[6].isBlack() && !arrCounterComponent[10].isActive()  ) {
			arrCounterComponent[10].showWhite();
				activateAll();
				return;
		}

		// Column 3 (3, 7, 11, 15).
		if(arrCounterComponent[3].isBlack() && arrCounterComponent[7].isBlack() && arrCounterComponent[11].isBlack() && !arrCounterComponent[15].isActive()  ){ 
			arrCounterComponent[15].showWhite();
				activateAll();
				return;
		}if( arrCounterComponent[15].isBlack() && arrCounterComponent[7].isBlack() && arrCounterComponent[11].isBlack() && !arrCounterComponent[3].isActive()  ) { 
			arrCounterComponent[3].showWhite();
				activateAll();
				return;
		}if(isHard &&  arrCounterComponent[3].isBlack() && arrCounterComponent[15].isBlack() && arrCounterComponent[11].isBlack() && !arrCounterComponent[7].isActive()  ) { 
			arrCounterComponent[7].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[3].isBlack() && arrCounterComponent[15].isBlack() && arrCounterComponent[7].isBlack() && !arrCounterComponent[11].isActive()  ) { 
			arrCounterComponent[11].showWhite();
				activateAll();
				return;
		}

		// Main diagonal (0, 5, 10, 15).
		if(arrCounterComponent[0].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[15].isActive()  ){
			arrCounterComponent[15].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[15].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[0].isActive()  ) {
			arrCounterComponent[0].showWhite();
				activateAll();
				return;
		}if(isHard &&  arrCounterComponent[15].isBlack() && arrCounterComponent[0].isBlack() && arrCounterComponent[10].isBlack() && !arrCounterComponent[5].isActive()  ) {
			arrCounterComponent[5].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[15].isBlack() && arrCounterComponent[0].isBlack() && arrCounterComponent[5].isBlack() && !arrCounterComponent[10].isActive()  ) {
			arrCounterComponent[10].showWhite();
				activateAll();
				return;
		}

		// Anti-diagonal (3, 6, 9, 12).
		if(arrCounterComponent[3].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[9].isBlack() && !arrCounterComponent[12].isActive()  ){
			arrCounterComponent[12].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[12].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[9].isBlack() && !arrCounterComponent[3].isActive()  ) {
			arrCounterComponent[3].showWhite();
				activateAll();
				return;
		}if(isHard && arrCounterComponent[12].isBlack() && arrCounterComponent[3].isBlack() && arrCounterComponent[9].isBlack() && !arrCounterComponent[6].isActive()  ) {
			arrCounterComponent[6].showWhite();
				activateAll();
				return;
		}if(arrCounterComponent[12].isBlack() && arrCounterComponent[3].isBlack() && arrCounterComponent[6].isBlack() && !arrCounterComponent[9].isActive()  ) {
			arrCounterComponent[9].showWhite();
				activateAll();
				return;
		}

		// Reached only when no line needs blocking. Random.Range with int arguments excludes the
		// upper bound, so the result is 0 to 15.
		curentCounter = Random.Range(0,16);
		
		// If the drawn counter is already active, the next index is tried instead, which can fall
		// on the next row (3 then 4). The < 15 guard keeps index 16 out of reach. If the next
		// counter is also active, or if the draw was 15, the method calls itself for a fresh draw.
		if(arrCounterComponent[curentCounter].isActive()) {
			if(curentCounter<15 && !arrCounterComponent[curentCounter+1].isActive()) {
				arrCounterComponent[curentCounter+1].showWhite();

				if(WerificationWhite()) restartLevel();
				werificationActiveCount();
				activateAll() ;
			}
			else
				ShowWhite();
		} else {
			// Only random placements are followed by the white-line and full-board checks; the
			// blocking moves above return without running them.
			arrCounterComponent[curentCounter].showWhite();
			activateAll();

			if (WerificationWhite())
				restartLevel();

			werificationActiveCount();
		}


	}

	/// <summary>
	/// Locks every counter's collider so that no input lands during the one-second wait before the
	/// opponent's move. ShowWhite re-enables the colliders through activateAll unless the game has
	/// finished.
	/// </summary>
	public void deactivateAll(){
		for(int q=0;q<arrCounter.Length;q++){
			arrCounter[q].GetComponent<BoxCollider2D>().enabled = false ;
		}

		Invoke("ShowWhite",1f);
	}

	public void activateAll(){
		for(int q=0;q<arrCounter.Length;q++){
			arrCounter[q].GetComponent<BoxCollider2D>().enabled = true ;
		}
	}

	/// <summary>
	/// True when any of the ten lines (four rows, four columns, two diagonals) is entirely black;
	/// the lines are checked in the same order as in ShowWhite.
	/// </summary>
	public bool WerificationBlack(){		
		
		if(  arrCounterComponent[0].isBlack() && arrCounterComponent[1].isBlack() && arrCounterComponent[2].isBlack() && arrCounterComponent[3].isBlack()  ){
			return true;
		}if(arrCounterComponent[4].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[7].isBlack()){
			return true;
		}if( arrCounterComponent[8].isBlack() && arrCounterComponent[9].isBlack() && arrCounterComponent[10].isBlack() && arrCounterComponent[11].isBlack() ) {
			return true;
		}if(arrCounterComponent[12].isBlack() && arrCounterComponent[13].isBlack() && arrCounterComponent[14].isBlack() && arrCounterComponent[15].isBlack()){
			return true;
		}if(arrCounterComponent[0].isBlack() && arrCounterComponent[4].isBlack() && arrCounterComponent[8].isBlack() && arrCounterComponent[12].isBlack()){
			return true;
		}if(arrCounterComponent[1].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[9].isBlack() && arrCounterComponent[13].isBlack()  ){
			return true;
		}if(arrCounterComponent[2].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[10].isBlack() && arrCounterComponent[14].isBlack()  ){
			return true;
		}if(arrCounterComponent[3].isBlack() && arrCounterComponent[7].isBlack() && arrCounterComponent[11].isBlack() && arrCounterComponent[15].isBlack()  ){
			return true;
		}if(arrCounterComponent[0].isBlack() && arrCounterComponent[5].isBlack() && arrCounterComponent[10].isBlack() && arrCounterComponent[15].isBlack()  ){
			return true;
		}if(arrCounterComponent[3].isBlack() && arrCounterComponent[6].isBlack() && arrCounterComponent[9].isBlack() && arrCounterComponent[12].isBlack()  ){
			return true;
		}
	

		return false ;

	}

	/// <summary>
	/// Tests the same ten lines as WerificationBlack, but with isWhite; a full white line makes
	/// ShowWhite restart the level.
	/// </summary>
	public bool WerificationWhite(){		
		
		if(  arrCounterComponent[0].isWhite() && arrCounterComponent[1].isWhite() && arrCounterComponent[2].isWhite() && arrCounterComponent[3].isWhite()  ){
			return true;
		}if(arrCounterComponent[4].isWhite() && arrCounterComponent[5].isWhite() && arrCounterComponent[6].isWhite() && arrCounterComponent[7].isWhite()){
			return true;
		}if( arrCounterComponent[8].isWhite() && arrCounterComponent[9].isWhite() && arrCounterComponent[10].isWhite() && arrCounterComponent[11].isWhite() ) {
			return true;
		}if(arrCounterComponent[12].isWhite() && arrCounterComponent[13].isWhite() && arrCounterComponent[14].isWhite() && arrCounterComponent[15].isWhite()){
			return true;
		}if(arrCounterComponent[0].isWhite() && arrCounterComponent[4].isWhite() && arrCounterComponent[8].isWhite() && arrCounterComponent[12].isWhite()){
			return true;
		}if(arrCounterComponent[1].isWhite() && arrCounterComponent[5].isWhite() && arrCounterComponent[9].isWhite() && arrCounterComponent[13].isWhite()  ){
			return true;
		}if(arrCounterComponent[2].isWhite() && arrCounterComponent[6].isWhite() && arrCounterComponent[10].isWhite() && arrCounterComponent[14].isWhite()  ){
			return true;
		}if(arrCounterComponent[3].isWhite() && arrCounterComponent[7].isWhite() && arrCounterComponent[11].isWhite() && arrCounterComponent[15].isWhite()  ){
			return true;
		}if(arrCounterComponent[0].isWhite() && arrCounterComponent[5].isWhite() && arrCounterComponent[10].isWhite() && arrCounterComponent[15].isWhite()  ){
			return true;
		}if(arrCounterComponent[3].isWhite() && arrCounterComponent[6].isWhite() && arrCounterComponent[9].isWhite() && arrCounterComponent[12].isWhite()  ){
			return true;
		}
	

		return false ;

	}

	/// <summary>
	/// Plays the sound on the object named Items, hides the board and resets it one second later.
	/// showDesk follows a further second after that, so the board reappears two seconds after this
	/// call.
	/// </summary>
	public void restartLevel(){

		GameObject.Find("Items").GetComponent<AudioSource>().Play();
		gameObject.GetComponent<Animator>().SetTrigger("hide");
		Invoke("resetLevel",1f);

	}

	/// <summary>
	/// Resets each of the sixteen cached counters while the board is hidden.
	/// </summary>
	void resetLevel(){
		for(int i=0;i<arrCounterComponent.Length;i++) arrCounterComponent[i].resetButton();
		Invoke("showDesk",1f);
	}

	/// <summary>
	/// A black line wins: finish is set, the board is hidden and the exit opens through its delayed
	/// call. Otherwise a board with all sixteen counters active is restarted.
	/// </summary>
	public void werifikationFinish(){
		if(WerificationBlack()){
			finish =true;
			gameObject.GetComponent<Animator>().SetTrigger("hide");
			GameObject.Find("Exit").GetComponent<Exit>().openDelayed_05();
		} else {
			werificationActiveCount();
		}

	}

	/// <summary>
	/// Counts the active counters over indices 0–15; only a count of exactly 16 triggers
	/// restartLevel.
	/// </summary>
	public void werificationActiveCount(){
		int i = 0;

		for(int q = 0 ; q<16;q++){
			if(arrCounterComponent[q].isActive()) i++;
		}

		if(i == 16) restartLevel() ;
	}

	/// <summary>
	/// Invoked by resetLevel after its delay.
	/// </summary>
	public void showDesk(){
		gameObject.GetComponent<Animator>().SetTrigger("show");
	}
}
