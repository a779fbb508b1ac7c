-- History of the DB updates: DBUpdater adds one row each run (DataMasterHistory).
CREATE TABLE IF NOT EXISTS master_history (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    machine_name VARCHAR(255),
    user_name VARCHAR(255),
    update_date DATETIME,
    update_content TEXT,
    comment TEXT
);
