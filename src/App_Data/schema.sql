CREATE TABLE admin (admin_Id INTEGER PRIMARY KEY, admin_name TEXT, password TEXT, email TEXT, ph_no TEXT);
CREATE TABLE contact (contacter_Id INTEGER PRIMARY KEY, con_name TEXT, e_mail TEXT, subject TEXT, message TEXT);
CREATE TABLE video (video_Id INTEGER PRIMARY KEY, video_name TEXT, video_description TEXT, admin_id INTEGER REFERENCES admin, vid TEXT);
